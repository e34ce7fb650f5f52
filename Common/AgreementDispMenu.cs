using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 使用許諾の確認画面(全機能共通)
    /// 同意すると HKCU\Software\BRIVIMEX\SWAT\Settings の ApplicationNN(NN は機能番号)に 1 を書き、次回から表示しない
    /// </summary>
    public class AgreementDispMenu : Form
    {
        /// <summary>
        /// 機能番号(アドインの機能表示フラグ ApplicationNN と同じ番号。0 はライセンスカウンター)
        /// </summary>
        public enum AgreeCheckName
        {
            Convert2Dto3D = 1,
            DesignTableEditSupport = 2,
            ConditionalSuppress = 3,
            DataPack = 4,
            DXFFileOutput = 5,
            ToleranceSet = 6,
            LineAttributeConvert = 7,
            SketchInvoluteCurve = 8,
            Sketch3DPoint = 9,
            PrintOut = 10,
            SubdivConf = 11,
            PropertyEdit = 12,
            SimilarCopy = 14,
            SketchFillet = 15,
            FeatureVariableEdit = 16,
            MaterialPropertyEdit = 17,
            SerchForReference = 18,
            SuitableDXF = 19,
            CreateTechnicalDocument = 22,
            ExtractOutline = 23,
            RegistFeatureName = 24,
            InsertCheinDim = 25,
            EditHoleDimText = 26,
            RegistBomProperty = 27,
            DispDirection = 28,
            CheckLoadFile = 29,
            RegistMaterial = 30,
            CreateConquheel = 31,
            PastePicture = 32,
            CreateHoleTable = 33,
            CreateHeightMap = 34,
            CreateGravityPoint = 36,
            ReplaceModel = 37,
            CreatePlaneCenterline = 38,
            BatSimulation = 39,
            MeasureDistance = 40,
            EditSimResultFolder = 41,
            CaptureImage = 42,
            BulkEditLabel = 43,
            CreateSquareHoleCL = 44,
            ShowFileVersion = 45,
            CheckInSearch = 46,
            AssemblyFileArrangement = 47,
            CreateBisector = 48,
            GetBodyInfo = 49,
            EditAssemblyTree = 50,
            MeasureClosestDist = 51,
            PDMWGPropertyEdit = 52,
            OpenAssemblyEx = 53,
            RenameFiles = 54,
            HoleColoring = 55,
            InsertFixedPhrase = 56,
            DimensionInsert = 57,
            VirtualAssyVerify = 58,
            PropertyCheck = 59,
            QRCodeGenerator = 60
        }

        private const string REG_KEY = @"Software\BRIVIMEX\SWAT\Settings";
        private const string REG_NAME_APP = "Application";

        /// <summary>機能番号</summary>
        private readonly int appNo;

        /// <param name="appNo">機能番号</param>
        public AgreementDispMenu(int appNo)
        {
            this.appNo = appNo;
            Text = "使用許諾";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(420, 220);

            TextBox txtTerms = new TextBox
            {
                Name = "txtTerms", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Left = 12, Top = 12, Width = 396, Height = 160,
                Text = "本ソフトウェアをお使いになる前に、使用許諾契約をお読みください。" + Environment.NewLine +
                       "本ソフトウェアを使用した結果について、提供者は責任を負いません。" + Environment.NewLine +
                       "使用許諾契約に同意する場合は「同意する」を押してください。"
            };
            Button btnAgree = new Button { Name = "btnAgree", Text = "同意する", Left = 252, Top = 184, Width = 75 };
            Button btnDisagree = new Button { Name = "btnDisagree", Text = "同意しない", Left = 333, Top = 184, Width = 75, DialogResult = DialogResult.Cancel };
            btnAgree.Click += btnAgree_Click;
            Controls.AddRange(new Control[] { txtTerms, btnAgree, btnDisagree });
            CancelButton = btnDisagree;
        }

        /// <summary>
        /// 同意するボタン: 同意を記録して閉じる
        /// </summary>
        private void btnAgree_Click(object sender, EventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_KEY))
            {
                key.SetValue(REG_NAME_APP + appNo.ToString("00"), 1, RegistryValueKind.DWord);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
