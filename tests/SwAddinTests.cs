using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT;
using BRIVIMEX.ES.SWAT.Common;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swdocumentmgr;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>039 アドイン本体: 接続(ライセンス認証で断る)、メニューの状態、使用許諾、各コマンドの起動</summary>
    public class SwAddinTests
    {
        private const string SETTINGS = @"Software\BRIVIMEX\SWAT\Settings";

        /// <summary>data のモデルを写して先頭のものを開き、アドインを接続する(ライセンスがないので断られる。メッセージは d、なければここで閉じる)</summary>
        private static SwAddin Connect(out SldWorks app, string models, Dialogs d = null)
        {
            app = new SldWorks();
            string[] names = models.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string dir = Models.Copy(names);
            int e = 0, w = 0;
            foreach (string name in names.Take(1)) app.OpenDoc6(Path.Combine(dir, name), 0, 0, "", ref e, ref w);
            SwAddin addin = new SwAddin();
            using (Dialogs box = d == null ? new Dialogs() : null)
            {
                Assert.False(addin.ConnectToSW(app, 1));
            }
            return addin;
        }

        /// <summary>ConnectToSW がライセンス認証の後に行うこと(コマンドマネージャー、メニュー、文書のイベント、ビューラベルの設定)を行う</summary>
        private static SwAddin Behind(SwAddin addin, SldWorks app)
        {
            Set(addin, "swCmdMgr", app.GetCommandManager(1));
            addin.AddCommandMgr();
            Set(addin, "SwEventPtr", app);
            Set(addin, "openDocs", new System.Collections.Hashtable());
            addin.AttachEventHandlers();
            typeof(SwAddin).GetProperty("LabelInfo").SetValue(addin, BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabelInfo.Read());
            return addin;
        }

        private static void Set(object o, string field, object value)
        {
            typeof(SwAddin).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>全機能の使用許諾を済ませる(no を与えればその機能番号の許諾だけ消す)</summary>
        private static void Agree(int no = 0)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SETTINGS))
            {
                for (int i = 1; i <= 60; i++) key.SetValue("Application" + i.ToString("00"), 1, RegistryValueKind.DWord);
                if (no > 0) key.DeleteValue("Application" + no.ToString("00"));
            }
        }

        private static int Call(SwAddin addin, string method)
        {
            return Convert.ToInt32(typeof(SwAddin).GetMethod(method).Invoke(addin, null) ?? 0);
        }

        /// <summary>メニューに登録された、アクティブな文書の種類でのコールバックの状態のメソッド</summary>
        private static string Enable(SldWorks app, string callback)
        {
            ModelDoc2 doc = app.ActiveDoc;
            return app.menuItems.First(m => m.Callback == callback && m.DocType == (doc == null ? 0 : doc.GetType())).Enable;
        }

        [Fact]
        public void ConnectToSW_RefusesWithoutLicence()
        {
            using (Dialogs d = new Dialogs())
            {
                Connect(out SldWorks app, "", d);
                Assert.True(d.Saw("SWAT|ライセンスが認証されていません。" + Environment.NewLine + "ライセンスファイルが見つかりません。"));
                Assert.Empty(app.menuItems);
            }
        }

        [Theory]
        [InlineData("", "None PartAssyNone AssyNone Always")]
        [InlineData("GetBodyInfo.SLDPRT", "Part PartAssy PartAssyDraw PartAssyNone Always")]
        [InlineData("EditAssemblyTree.SLDASM", "Assy PartAssy PartAssyDraw PartAssyNone AssyNone Always")]
        [InlineData("Drawing.SLDDRW", "Draw PartAssyDraw Always")]
        public void MenuControl_EnablesByDocumentType(string model, string enabled)
        {
            SwAddin addin = Connect(out SldWorks app, model);
            foreach (string m in new[] { "None", "Part", "Assy", "Draw", "PartAssy", "PartAssyDraw", "PartAssyNone", "AssyNone", "Always" })
            {
                Assert.Equal(enabled.Split(' ').Contains(m) ? 1 : 0, Call(addin, "MenuControl_" + m));
            }
        }

        [Fact]
        public void MenuControl_AllOffWhileACommandRuns()
        {
            Agree();
            SwAddin addin = Connect(out SldWorks app, "GetBodyInfo.SLDPRT");
            int[] during = null;
            using (new Dialogs().Form<Form>(f =>
            {
                during = new[] { "Part", "PartAssy", "PartAssyDraw", "PartAssyNone", "Always" }.Select(m => Call(addin, "MenuControl_" + m)).ToArray();
                f.Close();
            }))
            {
                addin.GetBodyInfo();
                Pump(() => during != null && Call(addin, "MenuControl_Part") == 1);
            }
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, during);
            Assert.Equal(1, Call(addin, "MenuControl_Part"));
        }

        [Fact]
        public void AgreementDisp_AsksUntilAgreed()
        {
            Agree(49);
            SwAddin addin = Connect(out SldWorks app, "GetBodyInfo.SLDPRT");
            int asked = 0;
            using (new Dialogs()
                .Form<AgreementDispMenu>(f => { asked++; Dialogs.Find<Button>(f, "btnDisagree").PerformClick(); })
                .Form<AgreementDispMenu>(f => { asked++; Dialogs.Find<Button>(f, "btnAgree").PerformClick(); })
                .Form<AgreementDispMenu>(f => { asked++; f.Close(); }))
            {
                // 同意しなければ起動せず、メニューは使えるまま
                addin.GetBodyInfo();
                Assert.Equal(1, Call(addin, "MenuControl_Part"));
                Assert.True(addin.AgreementDisp(49));
                Assert.True(addin.AgreementDisp(49));
            }
            Assert.Equal(2, asked);
            Assert.Empty(Application.OpenForms.OfType<BRIVIMEX.ES.SWAT.GetBodyInfo.frmGetBodyInfo>());
        }

        [Fact]
        public void FeatureEdit_RefusesSketchFilletUntilRebuilt()
        {
            Agree();
            SwAddin addin = Behind(Connect(out SldWorks app, ""), app);
            int e = 0, w = 0;
            // 接続の後に開いた文書もイベントを受ける
            ModelDoc2 doc = app.OpenDoc6(Path.Combine(Models.Copy("SketchFillet.SLDPRT"), "SketchFillet.SLDPRT"), 1, 0, "", ref e, ref w);
            ((RefPlaneFeatureData)((Feature)((PartDoc)doc).FeatureByName("Front Plane")).GetDefinition()).AccessSelections(doc, null);
            using (Dialogs d = new Dialogs())
            {
                addin.SketchFillet();
                Assert.True(d.Saw("ノントリムフィレット|フィーチャーの編集中は実行できません。"));
            }
            doc.ForceRebuild3(false);
            Assert.False(addin.FeatureEditFlg);
        }

        [Fact]
        public void DisconnectFromSW_RemovesMenusAndSearchesCheckIns()
        {
            Agree();
            string loc = Models.Copy();
            CheckInSearchTests.Vault(loc, "V1", loc.Replace('/', '\\') + "\\View1", "a.SLDPRT|" + Environment.UserName + "|" + Environment.MachineName);
            Utility.SetIniFileString("DISP", "DispFlg", "T", new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CheckInSearch) + "\\CheckInSearch.ini");
            SwAddin addin = Behind(Connect(out SldWorks app, ""), app);
            Assert.NotEmpty(app.menuItems);
            string opened = null;
            using (new Dialogs().Form<Form>(f => { opened = f.GetType().FullName; f.Close(); }))
            {
                Assert.True(addin.DisconnectFromSW());
            }
            Assert.Equal("BRIVIMEX.ES.SWAT.CheckInSearch.FrmMain", opened);
            Assert.Empty(app.menuItems);
            Assert.Empty(app.toolbars);
        }

        [Theory]
        [InlineData("Convert2Dto3D", "Convert2Dto3D.SLDDRW", "Convert2Dto3D.SelectPartDoc")]
        [InlineData("DesignTableEditSupport", "DesignTable.SLDPRT", "DesignTableEdit")]
        [InlineData("ConditionalSuppress", "ConditionalSuppress.SLDPRT", "frmSetCondition")]
        [InlineData("DataPack", "", "|データパック")]
        [InlineData("DXFFileOutput", "DXF.SLDDRW", "FrmDXFFileOutput")]
        [InlineData("ToleranceSet", "ToleranceSet.SLDPRT", "ToleranceSetForm")]
        [InlineData("LineAttributeConvert", "LineAttributeConvert.SLDDRW", "|線属性一括変更")]
        [InlineData("SketchInvoluteCurve", "Gear.SLDPRT", "FrmSketchInvoluteCurve")]
        [InlineData("Sketch3DPoint", "Sketch3DPoint.SLDPRT", "Sketch3DPoint.FrmMain")]
        [InlineData("PrintOut", "", "FrmPrintOut")]
        [InlineData("SubdivConf", "Subdiv.SLDPRT", "FrmSubdivConf")]
        [InlineData("PropertyEdit", "PropEdit.SLDPRT", "FrmPropertyEdit")]
        [InlineData("SimilarCopy", "RenameFiles.SLDASM RenamePlate.SLDPRT RenameBolt.SLDPRT RenameSub.SLDASM", "SimilarCopyList")]
        [InlineData("SketchFillet", "SketchFillet.SLDPRT", "|ノントリムフィレット")]
        [InlineData("FeatureVariableEdit", "FeatureVariableEdit.SLDPRT", "EditVariable")]
        [InlineData("MaterialPropertyEdit", "MatAssy.SLDASM MatPin.SLDPRT MatPlate.SLDPRT", "FrmMaterialPropertyEdit")]
        [InlineData("SerchForReference", "", "SelectLeaveDoc")]
        [InlineData("SuitableDXF", "SuitableDXF.SLDDRW", "SuitableDXFDialog")]
        [InlineData("CreateTechnicalDocument", "TechDoc.SLDPRT", "FrmCreateTechnicalDocument")]
        [InlineData("ExtractOutline", "ExtractOutline.SLDDRW", "ExtractOutlineDialog")]
        [InlineData("RegistFeatureName", "RegistFeatureName.SLDPRT", "RegistFeatureName.FrmMain")]
        [InlineData("InsertCheinDim", "InsertCheinDim.SLDDRW", "|チェーン寸法作成")]
        [InlineData("EditHoleDimText", "HoleDim.SLDDRW", "FrmEditHoleDimText")]
        [InlineData("RegistBomProperty", "Bom.SLDDRW BomAssy.SLDASM BomPin.SLDPRT BomPlate.SLDPRT", "FrmSelectTables")]
        [InlineData("DispDirection", "DispDirection.SLDPRT", "FrmDispDirection")]
        [InlineData("CheckLoadFile", "RenameFiles.SLDASM RenamePlate.SLDPRT RenameBolt.SLDPRT RenameSub.SLDASM", "CommonDialog")]
        [InlineData("RegistMaterial", "", "FrmRegistMaterial")]
        [InlineData("CreateConquheel", "Gear.SLDPRT", "FrmCreateConquheel")]
        [InlineData("PastePicture", "PastePicture.SLDDRW", "PastePicture.FrmMain")]
        [InlineData("CreateHoleTable", "HoleTable.SLDDRW", "FrmCreateHoleTable")]
        [InlineData("CreateHeightMap", "HeightMap.SLDDRW HeightMap.SLDPRT", "CreateHeightMap.frmMenu")]
        [InlineData("CreateGravityPoint", "GravityPoint.SLDPRT", "|重心点作成")]
        [InlineData("ReplaceModel", "Rep.SLDDRW RepNew.SLDPRT", "FrmReplaceModel")]
        [InlineData("CreatePlaneCenterline", "SketchFillet.SLDPRT", "|スケッチ基準線作成")]
        [InlineData("BatSimulation", "", "BatSimulation.FrmMain")]
        [InlineData("MeasureDistance", "MeasureDistance.SLDPRT", "|二点間距離測定")]
        [InlineData("EditSimResultFolder", "", "EditSimResultFolder.FrmMain")]
        [InlineData("CaptureImage", "CaptureImage.SLDPRT", "CaptureImage.FrmMain")]
        [InlineData("BulkEditLabel", "Label.SLDDRW", "FrmBulkEditLabel")]
        [InlineData("CreateSquareHoleCL", "SquareHole.SLDDRW", "|角穴中心線作成")]
        [InlineData("ShowFileVersion", "", "FrmShowFileVersion")]
        [InlineData("CheckInSearch", "", "CheckInSearch.FrmMain")]
        [InlineData("AssemblyFileArrangement", "", "AssemblyFileArrangement.FrmMain")]
        [InlineData("CreateBisector", "SketchFillet.SLDPRT", "|二等分線作成")]
        [InlineData("GetBodyInfo", "GetBodyInfo.SLDPRT", "frmGetBodyInfo")]
        [InlineData("EditAssemblyTree", "EditAssemblyTree.SLDASM", "frmEditAssemblyTree")]
        [InlineData("MeasureClosestDist", "Clearance.SLDASM", "FrmMeasureClosestDist")]
        [InlineData("PDMWGPropertyEdit", "", "frmPDMWGPropertyEdit")]
        [InlineData("OpenAssemblyEx", "", "CommonDialog")]
        [InlineData("RenameFiles", "RenameFiles.SLDASM RenamePlate.SLDPRT RenameBolt.SLDPRT RenameSub.SLDASM", "FrmFiles")]
        [InlineData("HoleColoring", "HoleColoring.SLDPRT", "FrmHoleMain")]
        [InlineData("InsertFixedPhrase", "Drawing.SLDDRW", "FrmInsertFixedPhrase")]
        [InlineData("DimensionInsert", "Drawing.SLDDRW", "FrmDimensionInsert")]
        [InlineData("VirtualAssyVerify", "VirtualAssyVerify.SLDASM", "FrmAssyVerify")]
        [InlineData("PropertyCheck", "", "PropertyCheck.frmMain")]
        [InlineData("QRCodeGenerator", "QRCode.SLDDRW QRAssy.SLDASM QRPlate.SLDPRT", "FrmQRCodeGenerator")]
        [InlineData("SetLanguage", "", "frmLanguage")]
        [InlineData("VersionDisp", "", "VersionDispMenu")]
        public void Command_OpensItsWindow(string callback, string models, string window)
        {
            Agree();
            SwAddin addin = Connect(out SldWorks app, models);
            Behind(addin, app);
            ModelDoc2 doc = app.ActiveDoc;
            switch (callback)
            {
                case "PrintOut": case "SerchForReference": case "CheckLoadFile": SwDMClassFactory.AcceptKeys = true; break;
                case "CreateTechnicalDocument": Stubs.WordSetup.Register(); break;
                case "DesignTableEditSupport": Stubs.ExcelSetup.Register(); break;
                case "BatSimulation": case "EditSimResultFolder": app.LoadAddIn("SldWorks.Simulation"); break;
                case "CheckInSearch": CheckInSearchTests.Vault(Models.Copy(), "V1", @"C:\View1"); break;
                case "PDMWGPropertyEdit": PDMWGPropertyEditTests.TwoProjects(); break;
                case "OpenAssemblyEx": foreach (string k in EPDM.Interop.epdm.EdmVault5.SettingKeys) Registry.LocalMachine.DeleteSubKeyTree(k, false); break;
                case "RenameFiles": Registry.CurrentUser.DeleteSubKeyTree(@"Software\BRIVIMEX\SWAT\RenameFiles", false); break;
                case "SketchFillet": doc.Extension.SelectByID2("Sketch1", "SKETCH", 0, 0, 0, false, 0, null, 0); doc.SketchManager.InsertSketch(true); break;
            }
            string opened = null;
            try
            {
                // 最初に開いたウィンドウを閉じる(作業ウィンドウなら中の画面を閉じる)
                using (Dialogs d = new Dialogs().Form<Form>(f =>
                {
                    opened = f.GetType().FullName + "|" + f.Text;
                    (f.Controls.OfType<Form>().FirstOrDefault() ?? f).Close();
                }))
                {
                    Assert.Equal(1, Call(addin, Enable(app, callback)));
                    Call(addin, callback);
                    Pump(() => opened != null && Call(addin, "MenuControl_Always") == 1);
                }
            }
            finally
            {
                SwDMClassFactory.AcceptKeys = false;
            }
            Assert.Contains(window, opened);
            Assert.Equal(1, Call(addin, "MenuControl_Always"));
        }
    }
}
