using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.PDMWGPropertyEdit;
using Microsoft.Win32;
using PDMWorks.Interop.pdmworks;
using Xunit;

namespace Tests
{
    /// <summary>017 PDMWG用物性入力(Workgroup PDM のスタンドインのボールト)</summary>
    public class PDMWGPropertyEditTests
    {
        private static readonly string Me = Environment.UserName;

        /// <summary>ボールトを一時フォルダーに作り、設定にそのフォルダーを入れる。vault.xml のパスを返す</summary>
        private static string Vault(params XElement[] projects)
        {
            string dir = Models.Copy();
            string path = Path.Combine(dir, PDMWConnection.StateFile);
            new XElement("vault", new XElement("user", new XAttribute("name", Me)), new XElement("user", new XAttribute("name", "other")), projects).Save(path);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PDMWConnection.SettingKey))
            {
                key.SetValue(PDMWConnection.SettingValue, dir);
            }
            return path;
        }

        private static XElement P(string name, string value)
        {
            return new XElement("property", new XAttribute("name", name), new XAttribute("value", value));
        }

        /// <summary>書込み可の ProjA (部品2つ、他人の図面)と参照のみの ProjB</summary>
        internal static string TwoProjects()
        {
            return Vault(
                new XElement("project", new XAttribute("name", "ProjB"),
                    new XElement("document", new XAttribute("name", "Part9.SLDPRT"), new XAttribute("revision", "C"),
                        P("Material", "AL"), new XElement("configuration", new XAttribute("name", "Default")))),
                new XElement("project", new XAttribute("name", "ProjA"), new XAttribute("writers", Me),
                    new XElement("document", new XAttribute("name", "Part1.SLDPRT"), new XAttribute("revision", "A"),
                        P("Author", "sato"), P("Material", "SS400"),
                        new XElement("configuration", new XAttribute("name", "Default"), P("Mass", "1.0")),
                        new XElement("configuration", new XAttribute("name", "Large"), P("Mass", "2.0"))),
                    new XElement("document", new XAttribute("name", "Part3.SLDPRT"), new XAttribute("revision", "B"),
                        P("Finish", "塗装"), new XElement("configuration", new XAttribute("name", "Default"))),
                    new XElement("document", new XAttribute("name", "Drawing1.SLDDRW"), new XAttribute("owner", "other"),
                        P("Material", "SS400"))));
        }

        /// <summary>アドインと同じく接続を取って PDMWGPropertyEdit を起動し、act を行う(フォームは act が閉じる)</summary>
        private static (bool run, bool finished, Dialogs d) Start(Action<frmPDMWGPropertyEdit, DataGridView, Dialogs> act)
        {
            object vault = PDMWGPropertyEdit.GetPDMWGInstance();
            Assert.NotNull(vault);
            var pe = new PDMWGPropertyEdit(null, vault);
            bool finished = false;
            pe.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                bool run = pe.Run();
                if (run)
                {
                    var f = Application.OpenForms.OfType<frmPDMWGPropertyEdit>().Single();
                    act(f, Dialogs.Find<DataGridView>(f, "dgvPropertyList"), d);
                    Assert.False(f.Visible);
                }
                return (run, finished, d);
            }
        }

        /// <summary>利用者がセルを編集したように値を入れる</summary>
        private static void Edit(DataGridView grid, int row, string column, string value)
        {
            var cell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == column).Index];
            grid.CurrentCell = cell;
            cell.Value = value;
        }

        private static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        private static XElement Doc(string path, string name)
        {
            return XDocument.Load(path).Root.Descendants("document").Single(e => (string)e.Attribute("name") == name);
        }

        private static string Value(XElement owner, string name)
        {
            return (string)owner.Elements("property").SingleOrDefault(e => (string)e.Attribute("name") == name)?.Attribute("value");
        }

        [Fact]
        public void プロジェクトのファイルとプロパティが一覧に出て所有権を取る()
        {
            string path = TwoProjects();
            string[] rows = null, heads = null;
            bool readOnlyDrawing = false;
            var r = Start((f, grid, d) =>
            {
                Assert.Equal("ProjA", Dialogs.Find<ComboBox>(f, "cboProjectName").Text);
                heads = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                rows = Rows(grid);
                readOnlyDrawing = grid.Rows[3].ReadOnly && !grid.Rows[0].ReadOnly;
                Assert.Equal(Me, (string)Doc(path, "Part1.SLDPRT").Attribute("owner"));
                Dialogs.Find<Button>(f, "btnClose").PerformClick();
            });
            Assert.True(r.run);
            Assert.True(r.finished);
            Assert.Equal(new[] { "File", "Configuration", "Owner", "Author", "Project", "Revision", "Material", "Finish", "*Mass" }, heads);
            Assert.Equal(new[]
            {
                "Part1.SLDPRT|Default|" + Me + "|sato|ProjA|A|SS400||1.0",
                "Part1.SLDPRT|Large|" + Me + "|sato|ProjA|A|SS400||2.0",
                "Part3.SLDPRT|Default|" + Me + "||ProjA|B||塗装|",
                "Drawing1.SLDDRW||other||ProjA||SS400||",
            }, rows);
            Assert.True(readOnlyDrawing);
            // 閉じると取った所有権を解放する
            Assert.Null(Doc(path, "Part1.SLDPRT").Attribute("owner"));
            Assert.Equal("other", (string)Doc(path, "Drawing1.SLDDRW").Attribute("owner"));
        }

        [Fact]
        public void 編集したセルがボールトに書き戻され_xで閉じても所有権を解放する()
        {
            string path = TwoProjects();
            string[] rows = null;
            var r = Start((f, grid, d) =>
            {
                Edit(grid, 0, "Material", "SUS304");
                Edit(grid, 1, "*Mass", "2.5");
                // Part3 にない Material は追加される
                Edit(grid, 2, "Material", "AL");
                Dialogs.Find<Button>(f, "btnUpdate").PerformClick();
                rows = Rows(grid);
                Assert.Equal(Color.Empty, grid.Rows[0].Cells[6].Style.BackColor);
                f.Close();
            });
            Assert.True(r.finished);
            Assert.True(r.d.Saw("プロパティを更新しました。"));
            Assert.Equal("Part1.SLDPRT|Large|" + Me + "|sato|ProjA|A|SUS304||2.5", rows[1]);
            XElement part1 = Doc(path, "Part1.SLDPRT"), part3 = Doc(path, "Part3.SLDPRT");
            Assert.Equal("SUS304", Value(part1, "Material"));
            Assert.Equal(new[] { "1.0", "2.5" }, part1.Elements("configuration").Select(c => Value(c, "Mass")));
            Assert.Equal("AL", Value(part3, "Material"));
            Assert.Null(part1.Attribute("owner"));
            Assert.Null(part3.Attribute("owner"));
        }

        [Fact]
        public void 一覧をCSVに出力する()
        {
            TwoProjects();
            string csv = Path.Combine(Models.Copy(), "out.csv");
            var r = Start((f, grid, d) =>
            {
                d.File(csv);
                Dialogs.Find<Button>(f, "btnSaveCSV").PerformClick();
                f.Close();
            });
            Assert.True(r.d.Saw("CSVファイルを出力しました。"));
            Assert.Equal(new[]
            {
                "File,Configuration,Owner,Author,Project,Revision,Material,Finish,*Mass",
                "Part1.SLDPRT,Default," + Me + ",sato,ProjA,A,SS400,,1.0",
                "Part1.SLDPRT,Large," + Me + ",sato,ProjA,A,SS400,,2.0",
                "Part3.SLDPRT,Default," + Me + ",,ProjA,B,,塗装,",
                "Drawing1.SLDDRW,,other,,ProjA,,SS400,,",
            }, File.ReadAllLines(csv, Encoding.GetEncoding("shift-jis")));
        }

        [Fact]
        public void 変更中にプロジェクトを替えると前のプロジェクトに書き戻し_参照のみのプロジェクトは編集できない()
        {
            string path = TwoProjects();
            var r = Start((f, grid, d) =>
            {
                Edit(grid, 0, "Material", "SUS304");
                Dialogs.Find<ComboBox>(f, "cboProjectName").SelectedIndex = 1;
                Assert.Equal(new[] { "Part9.SLDPRT|Default|||ProjB|C|AL" }, Rows(grid));
                Assert.True(grid.Rows[0].ReadOnly);
                f.Close();
            });
            Assert.True(r.d.Saw("変更前のプロジェクトに反映しますか"));
            Assert.Equal("SUS304", Value(Doc(path, "Part1.SLDPRT"), "Material"));
            Assert.Null(Doc(path, "Part1.SLDPRT").Attribute("owner"));
            Assert.Null(Doc(path, "Part9.SLDPRT").Attribute("owner"));
        }

        [Fact]
        public void ボールトのユーザーでなければ接続できず_プロジェクトがなければ起動しない()
        {
            string path = Vault();
            using (var d = new Dialogs())
            {
                Assert.False(new PDMWGPropertyEdit(null, PDMWGPropertyEdit.GetPDMWGInstance()).Run());
                Assert.True(d.Saw("参照できるプロジェクトがありません。"));
            }
            XDocument doc = XDocument.Load(path);
            doc.Root.Elements("user").Remove();
            doc.Save(path);
            Assert.Null(PDMWGPropertyEdit.GetPDMWGInstance());
        }
    }
}
