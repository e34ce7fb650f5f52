using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateTechnicalDocument.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateTechnicalDocument
{
    /// <summary>
    /// キャプチャーするビューと保存先のWord文書を指定するフォーム
    /// </summary>
    public partial class FrmCreateTechnicalDocument : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 設定ファイル
        private const string INI_NAME = "CreateTechnicalDocument.ini";
        private const string SEC_SETTING = "SETTING";
        private const string KEY_FOLDER = "SAVE_FOLDER";

        // 文書に貼る画像の幅(EMU、15cm)
        private const long IMAGE_WIDTH = 5400000L;

        #endregion

        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private ModelDoc2 swModel;

        // 設定ファイルのパス
        private string iniPath;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCreateTechnicalDocument(ModelDoc2 _swModel)
        {
            swModel = _swModel;
            iniPath = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CreateTechnicalDocument), INI_NAME);
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// ビューの一覧(図面はシート、部品/アセンブリは名前付きビュー)と、前回の保存先を表示する
        /// </summary>
        private void FrmCreateTechnicalDocument_Load(object sender, EventArgs e)
        {
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                clbViews.Items.AddRange((string[])((DrawingDoc)swModel).GetSheetNames());
            }
            else
            {
                clbViews.Items.AddRange((string[])swModel.GetModelViewNames());
            }
            string folder = Utility.GetIniFileString(SEC_SETTING, KEY_FOLDER, iniPath);
            if (!Directory.Exists(folder)) folder = Path.GetDirectoryName(swModel.GetPathName());
            txtFile.Text = Path.Combine(folder, Path.GetFileNameWithoutExtension(swModel.GetPathName()) + ".docx");
        }

        /// <summary>
        /// 保存先のWord文書を選択する
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = Resources.FILE_FILTER;
                sfd.InitialDirectory = Path.GetDirectoryName(txtFile.Text);
                sfd.FileName = Path.GetFileName(txtFile.Text);
                if (sfd.ShowDialog(this) == DialogResult.OK) txtFile.Text = sfd.FileName;
            }
        }

        /// <summary>
        /// 選択したビューを順に表示して画像にキャプチャーし、ビュー名と画像をWord文書に書いて保存する
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (clbViews.CheckedItems.Count == 0)
            {
                Message.ShowErrorMessage(CreateTechnicalDocument.APP_NAME, Resources.MSG_001);
                return;
            }
            if (txtFile.Text.Length == 0 || !Directory.Exists(Path.GetDirectoryName(txtFile.Text)))
            {
                Message.ShowErrorMessage(CreateTechnicalDocument.APP_NAME, Resources.MSG_002);
                return;
            }

            List<KeyValuePair<string, Bitmap>> images = new List<KeyValuePair<string, Bitmap>>();
            try
            {
                foreach (string view in clbViews.CheckedItems)
                {
                    if (swModel.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                    {
                        ((DrawingDoc)swModel).ActivateSheet(view);
                    }
                    else
                    {
                        swModel.ShowNamedView2(view, -1);
                    }
                    swModel.ViewZoomtofit2();
                    images.Add(new KeyValuePair<string, Bitmap>(view, CaptureView()));
                }
                WriteDocument(txtFile.Text, swModel.GetTitle(), images);
            }
            catch (IOException ex)
            {
                Message.ShowErrorMessage(CreateTechnicalDocument.APP_NAME, string.Format(Resources.MSG_003, ex.Message));
                return;
            }
            finally
            {
                foreach (KeyValuePair<string, Bitmap> image in images) image.Value.Dispose();
            }

            Utility.SetIniFileString(SEC_SETTING, KEY_FOLDER, Path.GetDirectoryName(txtFile.Text), iniPath);
            Message.ShowOKMessage(CreateTechnicalDocument.APP_NAME, Message.END_PROCESS);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region :: 内部処理 ::

        /// <summary>
        /// グラフィックス領域を一時TIFに保存して読み込む(一時ファイルは削除する)
        /// </summary>
        private Bitmap CaptureView()
        {
            string tifPath = Path.ChangeExtension(Path.GetTempFileName(), ".TIF");
            try
            {
                if (swModel.SaveAs(tifPath) != 0) throw new IOException(tifPath);
                using (Image tif = Image.FromFile(tifPath))
                {
                    return new Bitmap(tif);
                }
            }
            finally
            {
                if (File.Exists(tifPath)) File.Delete(tifPath);
            }
        }

        /// <summary>
        /// 見出し(モデル名)に続けて、ビューごとにビュー名と画像(PNG)を並べたWord文書を書く
        /// </summary>
        private static void WriteDocument(string path, string title, List<KeyValuePair<string, Bitmap>> images)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                Body body = new Body(new Paragraph(new Run(new Text(title))));
                main.Document = new Document(body);
                uint id = 1;
                foreach (KeyValuePair<string, Bitmap> image in images)
                {
                    ImagePart part = main.AddImagePart(ImagePartType.Png);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        image.Value.Save(ms, ImageFormat.Png);
                        ms.Position = 0;
                        part.FeedData(ms);
                    }
                    long cy = IMAGE_WIDTH * image.Value.Height / image.Value.Width;
                    body.Append(new Paragraph(new Run(new Text(image.Key))));
                    body.Append(new Paragraph(new Run(Picture(main.GetIdOfPart(part), id++, IMAGE_WIDTH, cy))));
                }
                main.Document.Save();
            }
        }

        /// <summary>
        /// 文書中の画像(行内に置く図)
        /// </summary>
        private static Drawing Picture(string relId, uint id, long cx, long cy)
        {
            return new Drawing(new DW.Inline(
                new DW.Extent() { Cx = cx, Cy = cy },
                new DW.DocProperties() { Id = id, Name = "Picture " + id },
                new A.Graphic(new A.GraphicData(
                    new PIC.Picture(
                        new PIC.NonVisualPictureProperties(
                            new PIC.NonVisualDrawingProperties() { Id = 0U, Name = "Picture " + id + ".png" },
                            new PIC.NonVisualPictureDrawingProperties()),
                        new PIC.BlipFill(new A.Blip() { Embed = relId }, new A.Stretch(new A.FillRectangle())),
                        new PIC.ShapeProperties(
                            new A.Transform2D(new A.Offset() { X = 0L, Y = 0L }, new A.Extents() { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
        }

        #endregion
    }
}
