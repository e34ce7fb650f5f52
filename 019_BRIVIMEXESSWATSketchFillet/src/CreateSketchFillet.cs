using System;
using BRIVIMEX.ES.SWAT.Common;
using ExternalInterface;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Drawing;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{

    public partial class CreateSketchFillet : TaskPanelForm
    {
        /// <summary>
        /// 終了コマンドのイベント
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;
        /// <summary>
        /// 終了コマンドのイベント
        /// </summary>
        /// <param name="e">argument</param>
        protected void OnCommandFinished(EventArgs e)
        {
            // The null test keeps the raise from throwing a NullReferenceException when no handler
            // is attached.
            if (CommandFinished != null)
            {
                // The form passes itself as sender, so a listener can tell which panel finished.
                CommandFinished(this, e);
            }
        }
        /// <summary>
        /// Kept only for SetUserPreferenceToggle, which switches the dimension-value prompt off in
        /// Load and back on in FormClosed.
        /// </summary>
        private SldWorks swApp;                 //SWオブジェクト
        /// <summary>
        /// Taken from the constructor. Load uses it for the selection manager and the initial
        /// ClearSelection2.
        /// </summary>
        private ModelDoc2 swModel;              //ドキュメント
        /// <summary>
        /// Assigned in Load, not in the constructor, so every method that reads it relies on Load
        /// having run first.
        /// </summary>
        private SelectionMgr swSelMgr;          //選択セレクタ
        /// <summary>
        /// Only one of swPart and swAssem is set, depending on the document type seen in the
        /// constructor. FormClosed unsubscribes whichever one is non-null.
        /// </summary>
        private PartDoc swPart;                 //Partドキュメント
        private AssemblyDoc swAssem;            //Assemblyドキュメント
        /// <summary>
        /// Set by GetProcessInfoByCorner, GetProcessInfoByLineSegments and
        /// CreateFilletByPointingTanten just before use. CreateNonTrimFillet and the helpers it
        /// calls read this field instead of fetching the manager again.
        /// </summary>
        private SketchManager swSketchMgr;      //Sketchドキュメント
        /// <summary>
        /// Set to true after the first line is stored in swSelSketchSeg[0] and to false once the
        /// second fills slot 1. A false value at the next single selection makes the main routine
        /// clear the pair before storing anything.
        /// </summary>
        private bool ret12 = false;             //線1と線2の重複比較フラグ
        /// <summary>
        /// Holds the two lines picked in line mode, slot 0 first. ClearSwSketchSeg and the overlap
        /// or no-shared-end cases in GetProcessInfoByLineSegments empty it.
        /// </summary>
        private SketchSegment[] swSelSketchSeg = new SketchSegment[2];     //選択した「線セグメント」
        /// <summary>
        /// Set to true while this code selects entities and adds relations itself.
        /// CreateNonTrimFilletMain returns at once while it is true, so the Select4 calls made
        /// during construction are not taken as user picks.
        /// </summary>
        private bool EventStopFlg = false;      //選択したフラグ
        /// <summary>
        /// Set by GetRadius after it reports a bad radius, so the same bad text is reported only
        /// once. It is cleared in CreateNonTrimFilletMain after the radius passes or is skipped.
        /// </summary>
        private bool textErrorFlg = false;      //R値不正入力
        /// <summary>
        /// Applied by GetSettingLineAttribute when the two lines' colours differ.
        /// </summary>
        private const int DEFAULT_COLOR = 16711680;//デフォルト色
        /// <summary>
        /// The text is looked up by key once, when the form is created. It is shown whenever
        /// point-tangent picks arrive in the wrong order or of the wrong type.
        /// </summary>
        private string TANTEN_SELECT_ORDER_WARNING = Common.Classes.Messages.TrsLoad("MSG_172");//点指定接点　順序不正警告
        private object[] swObjectByPointingTanten = new object[3];//点指定接点の選択物インスタンス配列

        /// <summary>
        /// point構造体
        /// </summary>
        private struct Axes
        {
            /// <summary>
            /// Only X and Y take part in GetDirection and the radius and centre maths. Z is carried
            /// along unchanged into CreateArc.
            /// </summary>
            public double X;
            public double Y;
            public double Z;
        }

        /// <summary>
        /// 状態の構造体
        /// </summary>
        private struct LineAttribute
        {
            /// <summary>
            /// Copied from a source line onto a newly created arc so the fillet matches that line's
            /// style, weight and colour.
            /// </summary>
            public int Style;
            public int Width;
            public int Color;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SWオブジェクト</param>
        /// <param name="_swModel">ドキュメント</param>
        public CreateSketchFillet(SldWorks _swApp, ModelDoc2 _swModel)
        {
            // Controls must exist before the handlers below can touch them.
            InitializeComponent();
            swApp = _swApp;
            swModel = _swModel;
            //ドキュメントの選択・破棄イベントを登録する
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
            {
                // A part is handled through PartDoc, since the selection and destroy notifications
                // are declared on the specific document interface.
                swPart = (PartDoc)swModel;
                // Each selection change in the part runs CreateNonTrimFilletMain through
                // swPart_NewSelectionNotify.
                swPart.NewSelectionNotify += swPart_NewSelectionNotify;
                // If the document is destroyed, the form closes so it no longer holds it.
                swPart.DestroyNotify += swPart_DestroyNotify;
            }
            else
            {
                // Any document that is not a part takes this branch and is cast to AssemblyDoc.
                swAssem = (AssemblyDoc)swModel;
                // Mirrors the part subscriptions so both document kinds drive the same workflow.
                swAssem.NewSelectionNotify += swAssem_NewSelectionNotify;
                swAssem.DestroyNotify += swAssem_DestroyNotify;
            }
        }

        /// <summary>
        /// FormClosedイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void CreateSketchFillet_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //ドキュメントのイベントを解除する
            if (swPart != null)
            {
                // After the form closes, the document can no longer call into it.
                swPart.NewSelectionNotify -= swPart_NewSelectionNotify;
                swPart.DestroyNotify -= swPart_DestroyNotify;
            }
            // A separate if rather than else, so each subscribed document is released
            // independently.
            if (swAssem != null)
            {
                swAssem.NewSelectionNotify -= swAssem_NewSelectionNotify;
                swAssem.DestroyNotify -= swAssem_DestroyNotify;
            }
            //Loadで無効にした寸法値入力を戻す
            SetInputDialogEnable(true);
            // Raised last, after the handlers are removed and the preference is restored, so a
            // listener sees the cleaned-up state.
            OnCommandFinished(e);
        }

        /// <summary>
        /// Close raises FormClosed, which unsubscribes these handlers. The return value 0 is what
        /// the notification delegate expects.
        /// </summary>
        private int swPart_DestroyNotify() //DocDestroy
        {
            Close();
            return 0;
        }

        /// <summary>
        /// Same behaviour as swPart_DestroyNotify, for an assembly.
        /// </summary>
        private int swAssem_DestroyNotify() //DocDestroy
        {
            Close();
            return 0;
        }

        /// <summary>
        /// 頂点のXYZ値を取得する
        /// </summary>
        /// <param name="swSketchPoint">スケッチオブジェクト</param>
        /// <param name="X">X</param>
        /// <param name="Y">Y</param>
        /// <param name="Z">Z</param>
        private void GetPointXYZ(SketchPoint swSketchPoint, out double X, out double Y, out double Z)
        {
            // The values are read straight from the point with no conversion, in the units the API
            // reports.
            X = swSketchPoint.X;
            Y = swSketchPoint.Y;
            Z = swSketchPoint.Z;
        }

        /// <summary>
        /// 線の始点・終点座標を取得する
        /// </summary>
        /// <param name="swSketchSeg">SketchSegment</param>
        /// <param name="StartX">始点X座標</param>
        /// <param name="StartY">始点Y座標</param>
        /// <param name="StartZ">始点Z座標</param>
        /// <param name="EndX">終点X座標</param>
        /// <param name="EndY">終点Y座標</param>
        /// <param name="EndZ">終点Z座標</param>
        private void GetLineStartEndPointXYZ(SketchSegment swSketchSeg,
            out double StartX, out double StartY, out double StartZ,
            out double EndX, out double EndY, out double EndZ)
        {
            // The cast throws InvalidCastException for a segment that is not a line.
            // GetProcessInfoByCorner and the tangent-mode checks test the type first.
            var sketchLine = (SketchLine)swSketchSeg;
            var StartPoint = (SketchPoint)sketchLine.GetStartPoint2();
            var EndPoint = (SketchPoint)sketchLine.GetEndPoint2();

            StartX = StartPoint.X;
            StartY = StartPoint.Y;
            StartZ = StartPoint.Z;
            EndX = EndPoint.X;
            EndY = EndPoint.Y;
            EndZ = EndPoint.Z;
        }

        /// <summary>
        /// 弧の始点・終点座標を取得する
        /// </summary>
        /// <param name="swSketchSeg">SketchSegment</param>
        /// <param name="StartX">始点X座標</param>
        /// <param name="StartY">始点Y座標</param>
        /// <param name="StartZ">始点Z座標</param>
        /// <param name="EndX">終点X座標</param>
        /// <param name="EndY">終点Y座標</param>
        /// <param name="EndZ">終点Z座標</param>
        private void GetArcStartEndPointXYZ(SketchSegment swSketchSeg,
            out double StartX, out double StartY, out double StartZ,
            out double EndX, out double EndY, out double EndZ)
        {
            // Same as the line version but for an arc; only the end points are read, not the
            // centre.
            SketchArc sketcharc = (SketchArc)swSketchSeg;
            SketchPoint StartPoint = (SketchPoint)sketcharc.GetStartPoint2();
            SketchPoint EndPoint = (SketchPoint)sketcharc.GetEndPoint2();

            StartX = StartPoint.X;
            StartY = StartPoint.Y;
            StartZ = StartPoint.Z;
            EndX = EndPoint.X;
            EndY = EndPoint.Y;
            EndZ = EndPoint.Z;
        }

        /// <summary>
        /// 楕円の始点・終点座標を取得する
        /// </summary>
        /// <param name="swSketchSeg">SketchSegment</param>
        /// <param name="StartX">始点X座標</param>
        /// <param name="StartY">始点Y座標</param>
        /// <param name="StartZ">始点Z座標</param>
        /// <param name="EndX">終点X座標</param>
        /// <param name="EndY">終点Y座標</param>
        /// <param name="EndZ">終点Z座標</param>
        private void GetEllipseStartEndPointXYZ(SketchSegment swSketchSeg,
            ref double StartX, ref double StartY, ref double StartZ,
            ref double EndX, ref double EndY, ref double EndZ)
        {
            SketchEllipse sketchEllipse = (SketchEllipse)swSketchSeg;
            // The ellipse, parabola and spline readers use ref parameters and share
            // GetStartEndPointXYZ, while the line and arc readers use out and copy the values
            // directly; the results are the same.
            GetStartEndPointXYZ((SketchPoint)sketchEllipse.GetStartPoint2(), (SketchPoint)sketchEllipse.GetEndPoint2(),
                ref StartX, ref StartY, ref StartZ, ref EndX, ref EndY, ref EndZ);
        }

        /// <summary>
        /// 放物線の始点・終点座標を取得する
        /// </summary>
        /// <param name="swSketchSeg">SketchSegment</param>
        /// <param name="StartX">始点X座標</param>
        /// <param name="StartY">始点Y座標</param>
        /// <param name="StartZ">始点Z座標</param>
        /// <param name="EndX">終点X座標</param>
        /// <param name="EndY">終点Y座標</param>
        /// <param name="EndZ">終点Z座標</param>
        private void GetParabolaStartEndPointXYZ(SketchSegment swSketchSeg,
            ref double StartX, ref double StartY, ref double StartZ,
            ref double EndX, ref double EndY, ref double EndZ)
        {
            SketchParabola sketchParabola = (SketchParabola)swSketchSeg;
            // A parabola also gets its ends from GetStartPoint2 and GetEndPoint2, cast to
            // SketchPoint.
            GetStartEndPointXYZ((SketchPoint)sketchParabola.GetStartPoint2(), (SketchPoint)sketchParabola.GetEndPoint2(),
                ref StartX, ref StartY, ref StartZ, ref EndX, ref EndY, ref EndZ);
        }

        /// <summary>
        /// スプラインの始点・終点(最初と最後の通過点)座標を取得する
        /// </summary>
        /// <param name="swSketchSeg">SketchSegment</param>
        /// <param name="StartX">始点X座標</param>
        /// <param name="StartY">始点Y座標</param>
        /// <param name="StartZ">始点Z座標</param>
        /// <param name="EndX">終点X座標</param>
        /// <param name="EndY">終点Y座標</param>
        /// <param name="EndZ">終点Z座標</param>
        private void GetSplineStartEndPointXYZ(SketchSegment swSketchSeg,
            ref double StartX, ref double StartY, ref double StartZ,
            ref double EndX, ref double EndY, ref double EndZ)
        {
            // A spline's first and last entries from GetPoints2 serve as its ends. An empty array
            // would throw IndexOutOfRangeException at points[0].
            object[] points = (object[])((SketchSpline)swSketchSeg).GetPoints2();
            GetStartEndPointXYZ((SketchPoint)points[0], (SketchPoint)points[points.Length - 1],
                ref StartX, ref StartY, ref StartZ, ref EndX, ref EndY, ref EndZ);
        }

        /// <summary>
        /// 始点・終点の座標を取得する
        /// </summary>
        private void GetStartEndPointXYZ(SketchPoint StartPoint, SketchPoint EndPoint,
            ref double StartX, ref double StartY, ref double StartZ,
            ref double EndX, ref double EndY, ref double EndZ)
        {
            // Both points are read the same way, so the output order is start then end.
            GetPointXYZ(StartPoint, out StartX, out StartY, out StartZ);
            GetPointXYZ(EndPoint, out EndX, out EndY, out EndZ);
        }

        /// <summary>
        /// 頂点の時自動処理
        /// </summary>
        /// <param name="swFillet">フィレット線</param>
        /// <param name="swShareSketchSeg0">選択点ありの線分や線</param>
        /// <param name="swShareSketchSeg1">選択点なしの線分や線</param>
        /// <param name="PointX">フィレット半径する点のX座標</param>
        /// <param name="PointY">フィレット半径する点のY座標</param>
        /// <param name="PointZ">フィレット半径する点のZ座標</param>
        /// <param name="swSelData">swSelData</param>
        /// <param name="swPartModel">swPartModel</param>
        private void CreateCornerLine(SketchSegment swFillet, SketchSegment swShareSketchSeg0, SketchSegment swShareSketchSeg1,
            double PointX, double PointY, double PointZ, SelectData swSelData, ModelDoc2 swPartModel)
        {
            // Used when rdbDrawingLine2 is chosen. The fillet arc made by CreateFillet stays in
            // place, and two construction lines are drawn from the corner point to its ends and
            // tied to the original lines.
            SketchArc sketchArc = (SketchArc)swFillet;
            SketchPoint swStartPoint = (SketchPoint)sketchArc.GetStartPoint2();
            SketchPoint swEndPoint = (SketchPoint)sketchArc.GetEndPoint2();

            // The arc ends are read before any new geometry is added, so they reflect the fillet
            // exactly as CreateFillet left it.
            double StartX = swStartPoint.X;
            double StartY = swStartPoint.Y;
            double StartZ = swStartPoint.Z;
            double EndX = swEndPoint.X;
            double EndY = swEndPoint.Y;
            double EndZ = swEndPoint.Z;

            // Adds the two lines straight to the database so they land on the given coordinates
            // without inference snapping; it is turned off again at the end.
            swSketchMgr.AddToDB = true;

            //線1を作る
            SketchSegment swSketchSegments0 = (SketchSegment)swSketchMgr.CreateLine(PointX, PointY, PointZ,
                StartX, StartY, StartZ);
            swSketchSegments0.ConstructionGeometry = true;
            //線2を作る
            SketchSegment swSketchSegments1 = (SketchSegment)swSketchMgr.CreateLine(PointX, PointY, PointZ,
                EndX, EndY, EndZ);
            swSketchSegments1.ConstructionGeometry = true;

            // The first shared line is read here to find which arc end it touches.
            var swShareLine0 = (SketchLine)swShareSketchSeg0;
            var swSketchPoint0 = (SketchPoint)swShareLine0.GetStartPoint2();
            var swSketchPoint1 = (SketchPoint)swShareLine0.GetEndPoint2();

            double Seg0StartX = swSketchPoint0.X;
            double Seg0StartY = swSketchPoint0.Y;
            double Seg0StartZ = swSketchPoint0.Z;
            double Seg0EndX = swSketchPoint1.X;
            double Seg0EndY = swSketchPoint1.Y;
            double Seg0EndZ = swSketchPoint1.Z;

            //制御点の一致と線を判別する
            var swShareLine1 = (SketchLine)swShareSketchSeg1;
            var swSketchPoint2 = (SketchPoint)swShareLine1.GetStartPoint2();
            var swSketchPoint3 = (SketchPoint)swShareLine1.GetEndPoint2();

            double Seg1StartX = swSketchPoint2.X;
            double Seg1StartY = swSketchPoint2.Y;
            double Seg1StartZ = swSketchPoint2.Z;
            double Seg1EndX = swSketchPoint3.X;
            double Seg1EndY = swSketchPoint3.Y;
            double Seg1EndZ = swSketchPoint3.Z;

            // Exact floating-point comparison with no tolerance. The test holds only if one end of
            // swShareSketchSeg0 sits exactly on the arc start; otherwise the else branch assumes
            // it touches the arc end.
            if ((Seg0StartX == StartX && Seg0StartY == StartY && Seg0StartZ == StartZ) ||
               (Seg0EndX == StartX && Seg0EndY == StartY && Seg0EndZ == StartZ))
            {
                // Select4(false) replaces the current selection and Select4(true) appends, so
                // exactly two entities are selected when the relation is added.
                swShareSketchSeg0.Select4(false, swSelData);        //線1に選択する
                swSketchSegments0.Select4(true, swSelData);

                // The collinear relation makes the construction line stay on the extension of the
                // original line it belongs to.
                swPartModel.SketchAddConstraints("sgCOLINEAR");     //限拘束コマンドする

                // The second shared line is paired with the corner-to-end construction line,
                // because the first one took the start.
                swShareSketchSeg1.Select4(false, swSelData);        //線2に選択する
                swSketchSegments1.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOLINEAR");     //限拘束コマンドする
            }
            else
            {
                // Here swShareSketchSeg0 touches the arc end, so it is paired with the
                // corner-to-end line, and swShareSketchSeg1 is paired with the corner-to-start
                // line below.
                swShareSketchSeg0.Select4(false, swSelData);        //線2に選択する
                swSketchSegments1.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOLINEAR");     //限拘束コマンドする

                swShareSketchSeg1.Select4(false, swSelData);        //線1に選択する
                swSketchSegments0.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOLINEAR");     //限拘束コマンドする
            }
            // Restores normal sketch entry so later creation by the user is not affected.
            swSketchMgr.AddToDB = false;
        }

        /// <summary>
        /// 線の時自動処理
        /// </summary>
        /// <param name="swFillet">フィレット線</param>
        /// <param name="swShareSketchSeg0">選択点ありの線分や線</param>
        /// <param name="swShareSketchSeg1">選択点ありの線分や線</param>
        /// <param name="PointX">フィレット半径する点のX座標</param>
        /// <param name="PointY">フィレット半径する点のY座標</param>
        /// <param name="PointZ">フィレット半径する点のZ座標</param>
        /// <param name="swSelData">swSelData</param>
        /// <param name="swPartModel">swPartModel</param>
        /// <param name="swSketchMgr">swSketchMgr</param>
        /// <param name="textVal">半径</param>
        private void CreateFilletLine(SketchSegment swFillet, SketchSegment swShareSketchSeg0, SketchSegment swShareSketchSeg1,
            double PointX, double PointY, double PointZ, SelectData swSelData, ModelDoc2 swPartModel,
            SketchManager swSketchMgr, double textVal)
        {
            // Used when rdbDrawingLine3 is chosen. The geometry of CreateFillet's arc is recorded,
            // that step is undone, and a dimensioned construction arc is rebuilt from the recorded
            // values.
            SketchArc sketchArc = (SketchArc)swFillet;

            SketchPoint swStartPoint = (SketchPoint)sketchArc.GetStartPoint2();
            SketchPoint swEndPoint = (SketchPoint)sketchArc.GetEndPoint2();
            SketchPoint swCenterPoint = (SketchPoint)sketchArc.GetCenterPoint2();

            double StartX = swStartPoint.X;
            double StartY = swStartPoint.Y;
            double StartZ = swStartPoint.Z;

            double EndX = swEndPoint.X;
            double EndY = swEndPoint.Y;
            double EndZ = swEndPoint.Z;

            double CenterX = swCenterPoint.X;
            double CenterY = swCenterPoint.Y;
            double CenterZ = swCenterPoint.Z;

            // The rotation direction is saved so the rebuilt arc runs the same way from start to
            // end.
            var swRotationDir = sketchArc.GetRotationDir();

            SketchLine swShareLine0 = (SketchLine)swShareSketchSeg0;
            SketchLine swShareLine1 = (SketchLine)swShareSketchSeg1;

            SketchPoint swSketchPoint0 = (SketchPoint)swShareLine0.GetStartPoint2();
            SketchPoint swSketchPoint1 = (SketchPoint)swShareLine0.GetEndPoint2();
            SketchPoint swSketchPoint2 = (SketchPoint)swShareLine1.GetStartPoint2();
            SketchPoint swSketchPoint3 = (SketchPoint)swShareLine1.GetEndPoint2();

            double Seg0StartX = swSketchPoint0.X;
            double Seg0StartY = swSketchPoint0.Y;
            double Seg0StartZ = swSketchPoint0.Z;
            double Seg0EndX = swSketchPoint1.X;
            double Seg0EndY = swSketchPoint1.Y;
            double Seg0EndZ = swSketchPoint1.Z;

            double Seg1StartX = swSketchPoint2.X;
            double Seg1StartY = swSketchPoint2.Y;
            double Seg1StartZ = swSketchPoint2.Z;
            double Seg1EndX = swSketchPoint3.X;
            double Seg1EndY = swSketchPoint3.Y;
            double Seg1EndZ = swSketchPoint3.Z;

            int haigou;

            // The lines are read before the undo, so this decides which line touched the arc start
            // after filleting. For example, if seg0 ends at (0.01,0,0) and the arc starts there,
            // haigou is 0.
            if ((Seg0StartX == StartX && Seg0StartY == StartY && Seg0StartZ == StartZ) ||
               (Seg0EndX == StartX && Seg0EndY == StartY && Seg0EndZ == StartZ))
            {
                haigou = 0;
            }
            else
            {
                // haigou 1 means seg0 meets the arc end, so the start and end point relations
                // below are swapped.
                haigou = 1;
            }

            //Undo一つするとCenterArc作成してない状態になる
            swPartModel.EditUndo2(1);

            //弧を作る
            swSketchMgr.AddToDB = true;

            // Rebuilt from the recorded centre, ends and direction, so it matches the arc removed
            // by the undo.
            SketchSegment swSketchSegment = (SketchSegment)swSketchMgr.CreateArc(CenterX, CenterY, CenterZ,
            StartX, StartY, StartZ, EndX, EndY, EndZ, (short)swRotationDir);

            SketchArc Arc = (SketchArc)swSketchSegment;
            // textVal comes from GetRadius in metres; a typed 5 arrives here as 0.005.
            Arc.SetRadius(textVal);

            // AddDimension2 dimensions the current selection, so the new arc must be the only
            // selected entity. With the dimension prompt turned off in Load, no value dialog
            // opens.
            swSketchSegment.Select4(false, swSelData);
            DisplayDimension swDisDim = (DisplayDimension)swPartModel.AddDimension2(CenterX, CenterY, CenterZ);
            SketchPoint swCenterArcPoint = (SketchPoint)Arc.GetCenterPoint2();
            SketchPoint swStartArcPoint = (SketchPoint)Arc.GetStartPoint2();
            SketchPoint swEndArcPoint = (SketchPoint)Arc.GetEndPoint2();

            //R値入力する場合、制限点を逆にする
            if (haigou == 0)
            {
                // Each arc end is tied to the line it touched after filleting, so the arc stays
                // between the two lines.
                swShareSketchSeg0.Select4(false, swSelData);        //作成線に選択する
                swStartArcPoint.Select4(true, swSelData);

                // The point on the arc is made coincident with the line, which puts that end on
                // the line, not at its end point.
                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする

                swShareSketchSeg1.Select4(false, swSelData);        //作成線に選択する
                swEndArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする
            }
            else
            {
                // Mirror of the haigou 0 branch: seg0 gets the arc end and seg1 the arc start.
                swShareSketchSeg0.Select4(false, swSelData);        //作成線に選択する
                swEndArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする

                swShareSketchSeg1.Select4(false, swSelData);        //作成線に選択する
                swStartArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする
            }

            // Tangency to both lines is added after the coincident relations, so the arc is held
            // on and tangent to each line.
            swShareSketchSeg0.Select4(false, swSelData);        //作成弧に選択する
            swSketchSegment.Select4(true, swSelData);

            swPartModel.SketchAddConstraints("sgTANGENT");      //接線拘束コマンドする

            swShareSketchSeg1.Select4(false, swSelData);        //作成弧に選択する
            swSketchSegment.Select4(true, swSelData);

            swPartModel.SketchAddConstraints("sgTANGENT");      //接線拘束コマンドする
            // The construction flag is set after AddToDB is reset and after all relations are
            // added.
            swSketchMgr.AddToDB = false;

            //作るフィレットのAttributeを弧に設定する
            swSketchSegment.ConstructionGeometry = true;
        }

        /// <summary>
        /// 弧の時自動処理
        /// </summary>
        /// <param name="swFillet">フィレット弧</param>
        /// <param name="swShareSketchSeg0">選択点ありの線分や線</param>
        /// <param name="swShareSketchSeg1">選択点ありの線分や線</param>
        /// <param name="PointX">フィレット半径する点のX座標</param>
        /// <param name="PointY">フィレット半径する点のY座標</param>
        /// <param name="PointZ">フィレット半径する点のZ座標</param>
        /// <param name="swSelData">swSelData</param>
        /// <param name="swPartModel">swPartModel</param>
        /// <param name="swSketchMgr">swSketchMgr</param>
        /// <param name="textVal">半径</param>
        private void CreateArcLine(SketchSegment swFillet, SketchSegment swShareSketchSeg0, SketchSegment swShareSketchSeg1,
            double PointX, double PointY, double PointZ, SelectData swSelData, ModelDoc2 swPartModel,
            SketchManager swSketchMgr, double textVal, LineAttribute lineAttribute)
        {
            // Used for the default rdbDrawingLine1 choice. It takes the same undo-and-rebuild
            // steps as CreateFilletLine, but the rebuilt arc is ordinary geometry that carries the
            // source line attributes.
            SketchArc sketchArc = (SketchArc)swFillet;

            SketchPoint swStartPoint = (SketchPoint)sketchArc.GetStartPoint2();
            SketchPoint swEndPoint = (SketchPoint)sketchArc.GetEndPoint2();
            SketchPoint swCenterPoint = (SketchPoint)sketchArc.GetCenterPoint2();

            double StartX = swStartPoint.X;
            double StartY = swStartPoint.Y;
            double StartZ = swStartPoint.Z;
            double EndX = swEndPoint.X;
            double EndY = swEndPoint.Y;
            double EndZ = swEndPoint.Z;
            double CenterX = swCenterPoint.X;
            double CenterY = swCenterPoint.Y;
            double CenterZ = swCenterPoint.Z;

            // The saved direction keeps the rebuilt arc on the same side of the corner as
            // CreateFillet's arc.
            var swRotationDir = sketchArc.GetRotationDir();

            SketchLine swShareLine0 = (SketchLine)swShareSketchSeg0;
            SketchLine swShareLine1 = (SketchLine)swShareSketchSeg1;

            SketchPoint swSketchPoint0 = (SketchPoint)swShareLine0.GetStartPoint2();
            SketchPoint swSketchPoint1 = (SketchPoint)swShareLine0.GetEndPoint2();
            SketchPoint swSketchPoint2 = (SketchPoint)swShareLine1.GetStartPoint2();
            SketchPoint swSketchPoint3 = (SketchPoint)swShareLine1.GetEndPoint2();

            double Seg0StartX = swSketchPoint0.X;
            double Seg0StartY = swSketchPoint0.Y;
            double Seg0StartZ = swSketchPoint0.Z;
            double Seg0EndX = swSketchPoint1.X;
            double Seg0EndY = swSketchPoint1.Y;
            double Seg0EndZ = swSketchPoint1.Z;

            double Seg1StartX = swSketchPoint2.X;
            double Seg1StartY = swSketchPoint2.Y;
            double Seg1StartZ = swSketchPoint2.Z;
            double Seg1EndX = swSketchPoint3.X;
            double Seg1EndY = swSketchPoint3.Y;
            double Seg1EndZ = swSketchPoint3.Z;

            int haigou;

            // Same exact-match test as CreateFilletLine: haigou 0 when seg0 has an end on the
            // original arc start.
            if ((Seg0StartX == StartX && Seg0StartY == StartY && Seg0StartZ == StartZ) ||
               (Seg0EndX == StartX && Seg0EndY == StartY && Seg0EndZ == StartZ))
            {
                haigou = 0;
            }
            else
            {
                haigou = 1;
            }

            //Undo一つするとCenterArc作成してない状態になる
            swPartModel.EditUndo2(1);

            //弧を作る
            swSketchMgr.AddToDB = true;

            // The recreated arc has the recorded centre and end points; only its attributes and
            // radius are set afterwards.
            SketchSegment swSketchSegment = (SketchSegment)swSketchMgr.CreateArc(CenterX, CenterY, CenterZ,
            StartX, StartY, StartZ, EndX, EndY, EndZ, (short)swRotationDir);
            // Style, width and colour come from the LineAttribute prepared by the caller, which
            // may hold defaults when the two lines differed.
            swSketchSegment.Style = lineAttribute.Style;
            swSketchSegment.Width = lineAttribute.Width;
            swSketchSegment.Color = lineAttribute.Color;

            SketchArc Arc = (SketchArc)swSketchSegment;
            // Setting the radius again together with the dimension below makes the typed value
            // drive the arc.
            Arc.SetRadius(textVal);

            // The arc must be the only selected entity for AddDimension2 to dimension it.
            swSketchSegment.Select4(false, swSelData);
            DisplayDimension swDisDim = (DisplayDimension)swPartModel.AddDimension2(CenterX, CenterY, CenterZ);
            SketchPoint swCenterArcPoint = (SketchPoint)Arc.GetCenterPoint2();
            SketchPoint swStartArcPoint = (SketchPoint)Arc.GetStartPoint2();
            SketchPoint swEndArcPoint = (SketchPoint)Arc.GetEndPoint2();

            //R値入力する場合、制限点を逆にする
            if (haigou == 0)
            {
                // Start and end are assigned to the lines according to haigou, the same pairing as
                // in CreateFilletLine.
                swShareSketchSeg0.Select4(false, swSelData);        //作成線に選択する
                swStartArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする

                swShareSketchSeg1.Select4(false, swSelData);        //作成線に選択する
                swEndArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");       //重合拘束コマンドする
            }
            else
            {
                swShareSketchSeg0.Select4(false, swSelData);        //作成線に選択する
                swEndArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする

                swShareSketchSeg1.Select4(false, swSelData);        //作成線に選択する
                swStartArcPoint.Select4(true, swSelData);

                swPartModel.SketchAddConstraints("sgCOINCIDENT");   //重合拘束コマンドする
            }

            // Both tangency relations pair a shared line with the recreated arc.
            swShareSketchSeg0.Select4(false, swSelData);        //作成弧に選択する
            swSketchSegment.Select4(true, swSelData);

            swPartModel.SketchAddConstraints("sgTANGENT");      //接線拘束コマンドする

            swShareSketchSeg1.Select4(false, swSelData);        //作成弧に選択する
            swSketchSegment.Select4(true, swSelData);

            swPartModel.SketchAddConstraints("sgTANGENT");      //接線拘束コマンドする
            // Unlike CreateFilletLine, the arc stays ordinary geometry; no construction flag is
            // set.
            swSketchMgr.AddToDB = false;
        }

        /// <summary>
        /// Selects the two lines, asks SolidWorks to fillet them with the given radius, and returns
        /// the new arc. swSelData is handed back so the follow-up helpers can reuse the same
        /// selection data.
        /// </summary>
        private SketchSegment CreateSketchFilletLine(ModelDoc2 swPartModel, SelectionMgr swSelMan, SketchManager swSketchMgr,
                                     SketchSegment swShareSketchSeg0, SketchSegment swShareSketchSeg1,
                                     double textVal, out SelectData swSelData, LineAttribute lineAttribute)
        {
            //SWに線をフィレットすること
            swSelData = (SelectData)swSelMan.CreateSelectData();
            // The first line replaces the selection and the second is appended, so CreateFillet
            // sees exactly the two lines.
            swShareSketchSeg0.Select4(false, swSelData);    //作成線に選択する
            swShareSketchSeg1.Select4(true, swSelData);     //作成線に選択する

            // swConstrainedCornerInteract is the API flag for a constrained corner. A null result
            // means the fillet could not be made, for example when the radius does not fit.
            SketchSegment swSketchSegment = (SketchSegment)swSketchMgr.CreateFillet(textVal, (short)swConstrainedCornerAction_e.swConstrainedCornerInteract);
            if (swSketchSegment == null)
            {
                // The caller set EventStopFlg before calling here and returns at once on null, so
                // the flag is cleared here to let the next user selection through.
                EventStopFlg = false;
                Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_001);
                swPartModel.ClearSelection2(true);
                return null;
            }
            // The attributes are applied only when the fillet exists; on failure the caller gets
            // null and skips all follow-up.
            swSketchSegment.Style = lineAttribute.Style;
            swSketchSegment.Width = lineAttribute.Width;
            swSketchSegment.Color = lineAttribute.Color;
            return swSketchSegment;
        }

        /// <summary>
        /// 非トリムフィレットメイン
        /// </summary>
        private void CreateNonTrimFilletMain(ModelDoc2 swPartModel)
        {
            // The main handler for every selection change. It dispatches on the current selection
            // count and object type and keeps partial picks in the fields between calls.
            int objectCount;
            // Stays 0 in point-tangent mode, where the radius comes from geometry instead of the
            // text box.
            double textVal = 0;

            // In point-tangent mode the text box is disabled and ignored, so no radius check is
            // made.
            if (this.chkPointingTanten.Checked == false)
            {
                if (!GetRadius(ref textVal))
                {
                    // A bad radius stops the handler before any stored picks are touched.
                    // GetRadius has already deselected on the first failure.
                    return;
                }
            }

            // Reached only with a valid radius or in point-tangent mode, so the next bad entry is
            // reported again.
            textErrorFlg = false;

            //イベント有りどうかフラグ、無しの場合は、eventをストップ
            if (this.EventStopFlg)
            {
                // Set during this code's own geometry building, so selections it makes are not
                // processed again.
                return;
            }

            // The argument -1 counts selected objects regardless of selection mark.
            objectCount = swSelMgr.GetSelectedObjectCount2(-1);

            //オブジェクトの選択数が0の場合
            if (objectCount == 0)
            {
                // An empty selection clears both pick buffers, so a new line pair or vertex-line
                // sequence starts fresh.
                ClearSwSketchSeg();
                ClearswObjectByPointingTanten();
                swSelMgr.DeSelect(1);
                return;
            }
            //オブジェクトの選択数が1の場合
            if (objectCount == 1)
            {
                // Only the single-selection case is handled. Two or more selected objects fall
                // past every branch and leave the state unchanged.
                var objectType = swSelMgr.GetSelectedObjectType3(1, -1);
                if (chkPointingTanten.Checked)
                {
                    // The object must fit the next slot: a point first, then lines. A wrong pick
                    // discards the whole vertex-line sequence.
                    if (CheckObjectTypeByPointingTanten(objectType) == false)
                    {
                        ClearswObjectByPointingTanten();
                        swSelMgr.DeSelect(1);
                        return;
                    }
                    for (int i = 0; i < swObjectByPointingTanten.Length; i++)
                    {
                        if (swObjectByPointingTanten[i] == null)
                        {
                            // Only one slot is filled per selection event because of the break
                            // below.
                            swObjectByPointingTanten[i] = swSelMgr.GetSelectedObject6(1, -1);
                            break;
                        }
                    }
                    // Only when all three slots are filled is the fillet built; until then the
                    // handler just returns.
                    if (swObjectByPointingTanten[2] != null)
                    {
                        CreateFilletByPointingTanten(swPartModel, swObjectByPointingTanten);
                    }
                    return;
                }
                else
                {
                    // Filled by the GetProcessInfo methods with every sketch line through the
                    // corner; only indexes 0 and 1 are used later.
                    SketchSegment[] swShareSketchSeg = null;
                    double PointX = 0, PointY = 0, PointZ = 0;
                    int PointShareCount = 0;

                    //線2を選択している時処理	
                    if (!ret12)
                    {
                        // With no first line waiting, any old pair is dropped before this
                        // selection is handled.
                        ClearSwSketchSeg();
                    }
                    // A selected sketch point means corner mode: the fillet goes where two lines
                    // meet at that point.
                    if (objectType == (int)swSelectType_e.swSelSKETCHPOINTS)
                    {
                        // Stays default, with all fields zero, when fewer than two lines share the
                        // point; CreateNonTrimFillet then stops with an error before using it.
                        LineAttribute lineAttribute = default;
                        // On failure GetProcessInfoByCorner has already shown its message, so only
                        // the state is reset here.
                        if (GetProcessInfoByCorner(swPartModel, ref swShareSketchSeg, ref PointX, ref PointY, ref PointZ, ref PointShareCount) == false)
                        {
                            ClearSwSketchSeg();
                            swSelMgr.DeSelect(1);
                            return;
                        }
                        else
                        {
                            // Both lines exist only when at least two sketch lines pass through
                            // the point.
                            if (swShareSketchSeg[0] != null && swShareSketchSeg[1] != null)
                            {
                                // When the two lines differ in style, width or colour, the user is
                                // asked whether to go on. Answering yes keeps the merged
                                // attributes with defaults in place of the differing values.
                                if (!GetSettingLineAttribute(swShareSketchSeg[0], swShareSketchSeg[1], out lineAttribute))
                                {
                                    if (Message.ShowYesNoMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_002) != System.Windows.Forms.DialogResult.Yes)
                                    {
                                        ClearSwSketchSeg();
                                        swSelMgr.DeSelect(1);
                                        return;
                                    }
                                }
                            }
                        }
                        // The radius is in metres, and the point is the picked vertex's
                        // coordinates.
                        CreateNonTrimFillet(swPartModel, swShareSketchSeg, textVal, PointX, PointY, PointZ, PointShareCount,lineAttribute);
                    }
                    else if (objectType == (int)swSelectType_e.swSelSKETCHSEGS)
                    {
                        // A selected sketch segment means line mode, where two lines are picked
                        // one at a time.
                        SketchSegment swFilletLineNum = (SketchSegment)swSelMgr.GetSelectedObject6(1, -1);
                        // Only straight lines can be used; arcs and curves are rejected and the
                        // pair is reset.
                        if (swFilletLineNum.GetType() != (int)swSketchSegments_e.swSketchLINE)
                        {
                            Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_003);
                            ClearSwSketchSeg();
                            swSelMgr.DeSelect(1);
                            return;
                        }
                        // The first line goes to slot 0 and sets ret12, so the next line selection
                        // completes the pair instead of clearing it.
                        if (swSelSketchSeg[0] == null)
                        {
                            swSelSketchSeg[0] = swFilletLineNum;
                            ret12 = true;
                        }
                        else
                        {
                            // The second pick fills slot 1 and clears ret12, so the selection
                            // after that starts a new pair.
                            swSelSketchSeg[1] = swFilletLineNum;
                            ret12 = false;
                        }
                        // Processing waits until both lines are held.
                        if (swSelSketchSeg[1] != null)
                        {
                            // Fails when the two lines overlap or share no end point; that method
                            // also clears the pair and the selection.
                            if (GetProcessInfoByLineSegments(swPartModel, ref swShareSketchSeg, ref PointX, ref PointY, ref PointZ, ref PointShareCount) == false)
                            {
                                Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_013);
                                ClearSwSketchSeg();
                                swSelMgr.DeSelect(1);
                                return;
                            }
                            else
                            {
                                // The new arc takes the attributes of the first picked line, with
                                // no prompt even if the second line differs.
                                var lineAttribute = GetLineAttribute(swSelSketchSeg[0]);
                                CreateNonTrimFillet(swPartModel, swShareSketchSeg, textVal, PointX, PointY, PointZ, PointShareCount, lineAttribute);
                            }
                        }
                    }
                    else
                    {
                        // Any other selection type, such as a face or edge, is rejected and resets
                        // the pair.
                        Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_013);
                        ClearSwSketchSeg();
                        swSelMgr.DeSelect(1);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// swSketchSeg初期化
        /// </summary>
        private void ClearSwSketchSeg()
        {
            // Both line slots are cleared, so the next line pick is stored in slot 0.
            for (int i = 0; i < swSelSketchSeg.Length; i++)
            {
                swSelSketchSeg[i] = null;
            }
        }

        /// <summary>
        /// swObjectByPointingTanten初期化
        /// </summary>
        private void ClearswObjectByPointingTanten()
        {
            // All three vertex-line slots are cleared, so the next pick must be a vertex again.
            for (int i = 0; i < swObjectByPointingTanten.Length; i++)
            {
                swObjectByPointingTanten[i] = null;
            }
        }

        private bool GetSettingLineAttribute(SketchSegment swLineSketchSegments0, SketchSegment swLineSketchSegments1, out LineAttribute lineAttribute)
        {
            bool isEqualStyle = true;
            var line0Attribute = GetLineAttribute(swLineSketchSegments0);
            var line1Attribute = GetLineAttribute(swLineSketchSegments1);
            lineAttribute = line0Attribute;
            if (line0Attribute.Style != line1Attribute.Style)
            {
                lineAttribute.Style = (int)swLineStyles_e.swLineDEFAULT;
                isEqualStyle = false;
            }
            if (line0Attribute.Width != line1Attribute.Width)
            {
                // A width mismatch falls back to swLW_NONE.
                lineAttribute.Width = (int)swLineWeights_e.swLW_NONE;
                isEqualStyle = false;
            }
            if (line0Attribute.Color != line1Attribute.Color)
            {
                // A colour mismatch falls back to DEFAULT_COLOR.
                lineAttribute.Color = DEFAULT_COLOR;
                isEqualStyle = false;
            }
            return isEqualStyle;
        }

        /// <summary>
        /// Reads a segment's style, width and colour into a LineAttribute, limiting style and width
        /// to the listed enum values.
        /// </summary>
        private LineAttribute GetLineAttribute(SketchSegment swLineSketchSegment)
        {
            LineAttribute lineAttribute = default;
            // Only the listed swLineStyles_e values are copied; anything else becomes
            // swLineDEFAULT.
            switch (swLineSketchSegment.Style)
            {
                case (int)swLineStyles_e.swLineCONTINUOUS:
                case (int)swLineStyles_e.swLineHIDDEN:
                case (int)swLineStyles_e.swLinePHANTOM:
                case (int)swLineStyles_e.swLineCHAIN:
                case (int)swLineStyles_e.swLineCENTER:
                case (int)swLineStyles_e.swLineSTITCH:
                case (int)swLineStyles_e.swLineCHAINTHICK:
                case (int)swLineStyles_e.swLineDEFAULT:
                    lineAttribute.Style = swLineSketchSegment.Style;
                    break;
                default:
                    lineAttribute.Style = (int)swLineStyles_e.swLineDEFAULT;
                    break;
            }
            // Weights outside the listed swLineWeights_e values become swLW_NONE.
            switch (swLineSketchSegment.Width)
            {
                case (int)swLineWeights_e.swLW_NONE:
                case (int)swLineWeights_e.swLW_THIN:
                case (int)swLineWeights_e.swLW_NORMAL:
                case (int)swLineWeights_e.swLW_THICK:
                case (int)swLineWeights_e.swLW_THICK2:
                case (int)swLineWeights_e.swLW_THICK3:
                case (int)swLineWeights_e.swLW_THICK4:
                case (int)swLineWeights_e.swLW_THICK5:
                case (int)swLineWeights_e.swLW_THICK6:
                    lineAttribute.Width = swLineSketchSegment.Width;
                    break;
                default:
                    lineAttribute.Width = (int)swLineWeights_e.swLW_NONE;
                    break;
            }
            // The colour is copied with no range check.
            lineAttribute.Color = swLineSketchSegment.Color;
            return lineAttribute;
        }

        /// <summary>
        /// Rデータを取得する
        /// </summary>
        /// <param name="radius">結果</param>
        /// <returns>メソッド結果</returns>
        private bool GetRadius(ref double radius)
        {
            double textVal;
            // TryParse follows the current culture's number format. On failure it sets textVal to
            // 0, which the range check below rejects.
            bool ret = double.TryParse(textBox1.Text, out textVal);
            // Accepts 0.0001 to 100000 inclusive in typed units; 0, negative values and text that
            // fails to parse all land here.
            if (textVal < 0.0001 || textVal > 100000)
            {
                // The message and DeSelect happen only while textErrorFlg is clear, so one bad
                // entry is reported once; the radius is refused every time.
                if (!this.textErrorFlg)
                {
                    Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_004);
                    textErrorFlg = true;
                    swSelMgr.DeSelect(1);
                }
                return false;
            }
            // Reached only with a value inside the range.
            if (!ret && !this.textErrorFlg)
            {
                Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_004);
                textErrorFlg = true;
                swSelMgr.DeSelect(1);
                return false;
            }
            // The typed value is treated as millimetres and turned into metres for the API. For
            // example, 5 becomes 0.005 and 100000 becomes 100.
            radius = textVal / 1000.0;
            return true;
        }
        /// <summary>
        /// Finds the lines meeting at the selected sketch point. It counts every segment ending
        /// there to reject corners with too many or too few segments, then collects only the
        /// straight lines through the point.
        /// </summary>
        private bool GetProcessInfoByCorner(ModelDoc2 swPartModel, ref SketchSegment[] swShareSketchSeg, ref double PointX, ref double PointY, ref double PointZ, ref int PointShareCount)
        {
            // Index 1 is the only selected object, already checked by the caller to be a sketch
            // point.
            SketchPoint swSketchPoint = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);

            PointX = 0;
            PointY = 0;
            PointZ = 0;
            GetPointXYZ(swSketchPoint, out PointX, out PointY, out PointZ);

            // Sets the shared field that CreateNonTrimFillet and its helpers use. An active sketch
            // is required, because swSketch is used without a null check.
            swSketchMgr = swPartModel.SketchManager;
            Sketch swSketch = swSketchMgr.ActiveSketch;
            SketchRelationManager swRelatMgr = swSketch.RelationManager;
            // Every segment of the active sketch is checked, not only the visible or selected
            // ones.
            object[] swSkrSegs = (object[])swSketch.GetSketchSegments();
            SketchSegment[] swSketchSeg = new SketchSegment[swSkrSegs.Length];
            swSkrSegs.CopyTo(swSketchSeg, 0);

            // Point_int counts segments of any supported type with an end on the point;
            // PointShareCount counts only straight lines.
            int SkrSegCount = swSketchSeg.Length;
            int Point_int = 0;
            PointShareCount = 0;
            // Sized to the total segment count, so it can hold every line through the point;
            // unused slots stay null.
            swShareSketchSeg = new SketchSegment[swSkrSegs.Length];

            int Seg_int = 0;
            // The first pass decides whether the corner is valid, looking at arcs, ellipses,
            // lines, parabolas and splines.
            for (int i = 0; i < swSketchSeg.Length; i++)
            {
                Sketch pSketch = swSketchSeg[i].GetSketch();

                double StartX = 0;
                double StartY = 0;
                double StartZ = 0;
                double EndX = 0;
                double EndY = 0;
                double EndZ = 0;

                // The type is tested with separate ifs; the matching reader fills the end points,
                // and other types keep the zeros set above.
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchARC)
                {
                    GetArcStartEndPointXYZ(swSketchSeg[i], out StartX, out StartY, out StartZ, out EndX, out EndY, out EndZ);
                }
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchELLIPSE)
                {
                    GetEllipseStartEndPointXYZ(swSketchSeg[i], ref StartX, ref StartY, ref StartZ, ref EndX, ref EndY, ref EndZ);
                }
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchLINE)
                {
                    GetLineStartEndPointXYZ(swSketchSeg[i], out StartX, out StartY, out StartZ, out EndX, out EndY, out EndZ);
                }
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchPARABOLA)
                {
                    GetParabolaStartEndPointXYZ(swSketchSeg[i], ref StartX, ref StartY, ref StartZ, ref EndX, ref EndY, ref EndZ);
                }
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchSPLINE)
                {
                    GetSplineStartEndPointXYZ(swSketchSeg[i], ref StartX, ref StartY, ref StartZ, ref EndX, ref EndY, ref EndZ);
                }

                // Exact coordinate match; a segment counts once even if both of its ends lie on
                // the point.
                if ((PointX == StartX && PointY == StartY && PointZ == StartZ) || (PointX == EndX && PointY == EndY && PointZ == EndZ))
                {
                    Point_int++;
                }
            }

            //線を３つ選択する場合有り
            if (Point_int >= 3)
            {
                // Three or more segments meet here, so the fillet pair would be ambiguous. For
                // example, two lines and an arc at one point give 3.
                Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_005);
                return false;
            }

            //線1本の場合无し。０本の場合は、Rデータ入力する
            if (Point_int <= 1)
            {
                // Zero or one segment ends here, so there is no corner to fillet.
                Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_006);
                return false;
            }

            //指定したポイントを共通する線を探索
            for (int i = 0; i < swSketchSeg.Length; i++)
            {
                Sketch pSketch = swSketchSeg[i].GetSketch();

                // The second pass collects straight lines only. A corner of one line and one arc
                // passes the count check but gives PointShareCount 1, which CreateNonTrimFillet
                // then rejects.
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchLINE)
                {
                    double StartX = 0;
                    double StartY = 0;
                    double StartZ = 0;
                    double EndX = 0;
                    double EndY = 0;
                    double EndZ = 0;
                    GetLineStartEndPointXYZ(swSketchSeg[i], out StartX, out StartY, out StartZ, out EndX, out EndY, out EndZ);

                    if ((PointX == StartX && PointY == StartY && PointZ == StartZ) ||
                        (PointX == EndX && PointY == EndY && PointZ == EndZ))
                    {
                        // The lines are stored in sketch order, not pick order, so index 0 is
                        // whichever line comes first in GetSketchSegments.
                        PointShareCount = PointShareCount + 1;
                        swShareSketchSeg[Seg_int] = swSketchSeg[i];
                        Seg_int++;
                    }
                }
            }
            // True means the count check passed, not that exactly two lines were found;
            // CreateNonTrimFillet checks that.
            return true;
        }

        /// <summary>
        /// From the two picked lines, finds the end point they share and then collects every sketch
        /// line through it, like GetProcessInfoByCorner. It returns false and clears the pair when
        /// the lines coincide or do not touch.
        /// </summary>
        private bool GetProcessInfoByLineSegments(ModelDoc2 swPartModel, ref SketchSegment[] swShareSketchSeg, ref double PointX, ref double PointY, ref double PointZ, ref int PointShareCount)
        {
            // Both slots must be filled; the caller only calls here once swSelSketchSeg[1] is set.
            var sketchLine0 = (SketchLine)swSelSketchSeg[0];
            var sketchLine1 = (SketchLine)swSelSketchSeg[1];
            var startPoint0 = (SketchPoint)sketchLine0.GetStartPoint2();
            var endPoint0 = (SketchPoint)sketchLine0.GetEndPoint2();

            double Seg0StartX = startPoint0.X;
            double Seg0StartY = startPoint0.Y;
            double Seg0StartZ = startPoint0.Z;
            double Seg0EndX = endPoint0.X;
            double Seg0EndY = endPoint0.Y;
            double Seg0EndZ = endPoint0.Z;

            //制御点の一致と線を判別する
            var swSketchPoint2 = (SketchPoint)sketchLine1.GetStartPoint2();
            var swSketchPoint3 = (SketchPoint)sketchLine1.GetEndPoint2();

            double Seg1StartX = swSketchPoint2.X;
            double Seg1StartY = swSketchPoint2.Y;
            double Seg1StartZ = swSketchPoint2.Z;
            double Seg1EndX = swSketchPoint3.X;
            double Seg1EndY = swSketchPoint3.Y;
            double Seg1EndZ = swSketchPoint3.Z;

            // Reset first, so the point stays at the origin only on the false paths.
            PointX = 0;
            PointY = 0;
            PointZ = 0;

            //Seg0とSeg1が重なるとき false can't select
            if ((Seg0StartX == Seg1StartX && Seg0StartY == Seg1StartY && Seg0StartZ == Seg1StartZ &&
                 Seg0EndX == Seg1EndX && Seg0EndY == Seg1EndY && Seg0EndZ == Seg1EndZ) || 
                (Seg0StartX == Seg1EndX && Seg0StartY == Seg1EndY && Seg0StartZ == Seg1EndZ && 
                 Seg0EndX == Seg1StartX && Seg0EndY == Seg1StartY && Seg0EndZ == Seg1StartZ))
            {
                // Covers the same line picked twice and two lines with the same ends in either
                // direction.
                swSelSketchSeg[0] = null;
                swSelSketchSeg[1] = null;
                swPartModel.ClearSelection2(true);
                return false;
            }
            else if ((Seg0StartX == Seg1StartX) && (Seg0StartY == Seg1StartY) && (Seg0StartZ == Seg1StartZ))
            {
                // The end pairs are tested in a fixed order, start-start, start-end, end-start,
                // end-end, and the first match gives the corner. For example, seg0 (0,0)-(10,0)
                // and seg1 (10,0)-(10,5) match at end-start, giving (10,0).
                PointX = Seg0StartX;
                PointY = Seg0StartY;
                PointZ = Seg0StartZ;
            }
            else if ((Seg0StartX == Seg1EndX) && (Seg0StartY == Seg1EndY) && (Seg0StartZ == Seg1EndZ))
            {
                PointX = Seg0StartX;
                PointY = Seg0StartY;
                PointZ = Seg0StartZ;
            }
            else if ((Seg0EndX == Seg1StartX) && (Seg0EndY == Seg1StartY) && (Seg0EndZ == Seg1StartZ))
            {
                PointX = Seg0EndX;
                PointY = Seg0EndY;
                PointZ = Seg0EndZ;
            }
            else if ((Seg0EndX == Seg1EndX) && (Seg0EndY == Seg1EndY) && (Seg0EndZ == Seg1EndZ))
            {
                PointX = Seg0EndX;
                PointY = Seg0EndY;
                PointZ = Seg0EndZ;
            }
            else
            {
                // Lines that share no end point, even if they cross, cannot be filleted here.
                swSelSketchSeg[0] = null;
                swSelSketchSeg[1] = null;
                swPartModel.ClearSelection2(true);
                return false;
            }

            // Sets the shared field before CreateNonTrimFillet uses it; again an active sketch is
            // required.
            swSketchMgr = swPartModel.SketchManager;
            Sketch swSketch = swSketchMgr.ActiveSketch;
            SketchRelationManager swRelatMgr = swSketch.RelationManager;
            object[] swSkrSegs = (object[])swSketch.GetSketchSegments();
            SketchSegment[] swSketchSeg = new SketchSegment[swSkrSegs.Length];
            swSkrSegs.CopyTo(swSketchSeg, 0);

            int SkrSegCount = swSketchSeg.Length;

            int Seg_int = 0;
            // This counts all sketch lines through the corner, not just the two picks, so a third
            // line there makes CreateNonTrimFillet report too many.
            PointShareCount = 0;
            // Index 0 and 1 receive lines in sketch order, which may differ from the order the
            // user picked them.
            swShareSketchSeg = new SketchSegment[swSkrSegs.Length];
            //指定したポイントを共通する線を探索
            for (int i = 0; i < swSketchSeg.Length; i++)
            {
                Sketch pSketch = swSketchSeg[i].GetSketch();

                // Non-line segments through the point are ignored in this scan.
                if (swSketchSeg[i].GetType() == (int)swSketchSegments_e.swSketchLINE)
                {
                    var sketchSegLine = (SketchSegment)swSketchSeg[i];
                    SketchLine swShareLine0 = (SketchLine)sketchSegLine;
                    SketchPoint swSketchPoint0 = (SketchPoint)swShareLine0.GetStartPoint2();
                    SketchPoint swSketchPoint1 = (SketchPoint)swShareLine0.GetEndPoint2();

                    double StartX = swSketchPoint0.X;
                    double StartY = swSketchPoint0.Y;
                    double StartZ = swSketchPoint0.Z;
                    double EndX = swSketchPoint1.X;
                    double EndY = swSketchPoint1.Y;
                    double EndZ = swSketchPoint1.Z;

                    // Exact coordinate match against the shared point found above.
                    if ((PointX == StartX && PointY == StartY && PointZ == StartZ) ||
                        (PointX == EndX && PointY == EndY && PointZ == EndZ))
                    {
                        PointShareCount = PointShareCount + 1;
                        swShareSketchSeg[Seg_int] = swSketchSeg[i];
                        Seg_int++;
                    }
                }
            }
            // True even if only the two picked lines were found; the count is checked by the
            // caller.
            return true;
        }

        /// <summary>
        /// CreateNonTrimFillet
        /// </summary>
        /// <param name="swPartModel">swPartModel</param>
        /// <param name="swShareSketchSeg">swShareSketchSeg</param>
        /// <param name="textVal">textVal</param>
        /// <param name="PointX">PointX</param>
        /// <param name="PointY">PointY</param>
        /// <param name="PointZ">PointZ</param>
        /// <param name="PointShareCount">PointShareCount</param>
        /// <returns>メソッド結果</returns>
        private bool CreateNonTrimFillet(ModelDoc2 swPartModel, SketchSegment[] swShareSketchSeg, double textVal, double PointX, double PointY, double PointZ, int PointShareCount, LineAttribute lineAttribute)
        {
            //スケッチに使う選択したポイントが2つの場合処理
            if (PointShareCount == 2)
            {
                //マクロに選択のイベントを終了する
                EventStopFlg = true;
                // Filled by CreateSketchFilletLine and reused by the follow-up helpers for all
                // their selections.
                SelectData swSelData = null;
                // The selection manager is read from the model passed in, not from the cached
                // swSelMgr field.
                var swSelMan = (SelectionMgr)swPartModel.SelectionManager;
                SketchSegment swSketchSeg;

                // swSketchMgr was set by the GetProcessInfo call just before this one.
                swSketchSeg = CreateSketchFilletLine(swPartModel, swSelMan, swSketchMgr,
                        swShareSketchSeg[0], swShareSketchSeg[1], textVal, out swSelData, lineAttribute);
                // CreateSketchFilletLine has already reset EventStopFlg, shown the error and
                // cleared the selection.
                if (swSketchSeg == null)
                {
                    return false;
                }

                //作るフィレットラインタイプを判定すること
                //①コーナ➞線　②コーナ➞交点　③交点➞線　④交点➞交点
                if (rdbCorner1.Checked)
                {
                    // rdbDrawingLine2 adds construction lines to the corner and keeps
                    // CreateFillet's arc.
                    if (rdbDrawingLine2.Checked)
                    {
                        CreateCornerLine(swSketchSeg, swShareSketchSeg[0], swShareSketchSeg[1], PointX, PointY, PointZ, swSelData, swPartModel);
                    }
                    else if (rdbDrawingLine3.Checked)
                    {
                        // rdbDrawingLine3 rebuilds the arc as construction geometry with a radius
                        // dimension.
                        CreateFilletLine(swSketchSeg, swShareSketchSeg[0], swShareSketchSeg[1], PointX, PointY, PointZ, swSelData, swPartModel, swSketchMgr, textVal);
                    }
                    else
                    {
                        // With rdbDrawingLine1, the default, the arc is rebuilt as ordinary
                        // geometry with the line attributes. With rdbCorner2 checked, none of
                        // these run and CreateFillet's arc is left as it is.
                        CreateArcLine(swSketchSeg, swShareSketchSeg[0], swShareSketchSeg[1], PointX, PointY, PointZ, swSelData, swPartModel, swSketchMgr, textVal, lineAttribute);
                    }
                }

                // Cleared before ClearSelection2, so the handler is active again when the next
                // selection event arrives.
                EventStopFlg = false;
                swPartModel.ClearSelection2(true);
            }
            //選択した点がもらうの場合
            else
            {
                // Counts other than 2 are rejected here with the same messages
                // GetProcessInfoByCorner uses.
                if (PointShareCount >= 3)
                {
                    Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_005);
                    return false;
                }
                else
                {
                    // Covers zero or one line through the point, for example a line meeting an
                    // arc.
                    Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_006);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// フォーム入力
        /// </summary>
        /// <param name="isEnable">無効有効ブール</param>
        private void SetInputDialogEnable(bool isEnable)
        {
            // Switches the SolidWorks option that opens a value prompt when a dimension is
            // created. Load passes false so AddDimension2 runs without a dialog, and FormClosed
            // passes true.
            swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, isEnable);
        }

        /// <summary>
        /// arcの終わり座標を取得メソッド
        /// </summary>
        /// <param name="swSketchSegmentArc">swSketchSegmentArc</param>
        /// <param name="lineBeginAxes">線始点座標のx,y,z値を含む構造体</param>
        /// <returns>sketchPoint</returns>
        private SketchPoint GetArcEndSketchPoint(SketchSegment swSketchSegmentArc, Axes lineBeginAxes)
        {
            // Returns the arc end that does not lie on lineBeginAxes. CreateFilletByPointingTanten
            // uses it to find the end away from the picked vertex.
            var sketcharc = (SketchArc)swSketchSegmentArc;
            var startPoint = (SketchPoint)sketcharc.GetStartPoint2();
            var endPoint = (SketchPoint)sketcharc.GetEndPoint2();
            // An exact match means the end point is the vertex, so the start is the far end;
            // otherwise the end point is returned.
            if (endPoint.X == lineBeginAxes.X && endPoint.Y == lineBeginAxes.Y && endPoint.Z == lineBeginAxes.Z)
            {
                return startPoint;
            }
            else
            {
                return endPoint;
            }
        }

        /// <summary>
        /// 方向取得メソッド
        /// </summary>
        /// <param name="filletBeginAxes">fillet作る始点</param>
        /// <param name="linesMergeAxes">線が合っている始点</param>
        /// <param name="lineEndAxes">線終点</param>
        /// <returns>方向</returns>
        private short GetDirection(Axes filletBeginAxes, Axes linesMergeAxes, Axes lineEndAxes)
        {
            // Returns the sign of the 2D cross product of the vectors from filletBegin to
            // linesMerge and from filletBegin to lineEnd: 1 for a left (counterclockwise) turn, -1
            // for a right turn and 0 for collinear points.
            short rotationDirection = 0;
            //線二つのベクトルの外積を求める
            double multiple = Math.Sqrt(Math.Pow((linesMergeAxes.X - filletBeginAxes.X), 2) + Math.Pow((linesMergeAxes.Y - filletBeginAxes.Y), 2)) * Math.Sqrt(Math.Pow((lineEndAxes.X - filletBeginAxes.X), 2) + Math.Pow((lineEndAxes.Y - filletBeginAxes.Y), 2));
            // Dividing by the lengths' product gives the sine of the angle, but only its sign is
            // used. For example, begin (0,0), merge (10,0), end (10,5) gives 10*5-0*10=50 over
            // about 111.8, which is positive, so 1. If begin equals merge, the division is 0/0,
            // which gives NaN, and the result stays 0.
            double outer_product = ((linesMergeAxes.X - filletBeginAxes.X) * (lineEndAxes.Y - filletBeginAxes.Y) - (linesMergeAxes.Y - filletBeginAxes.Y) * (lineEndAxes.X - filletBeginAxes.X)) / multiple;
            //方向定数を取得する
            if (outer_product > 0)
            {
                rotationDirection = 1;
            }
            else if (outer_product < 0)
            {
                rotationDirection = -1;
            }
            // The value is passed straight to CreateArc as the arc direction and used as the side
            // for the centre offset.
            return rotationDirection;
        }

        /// <summary>
        /// 始点の検査メソッド
        /// </summary>
        /// <param name="swSketchPoint">指定した頂点</param>
        /// <param name="swLineSketchSegment1">指定した線分</param>
        /// <param name="swLineSketchSegment2">指定した線分</param>
        /// <param name="filletBeginAxes">アーク生成する始点</param>
        /// <param name="linesMergeAxes">重合線の始点</param>
        /// <param name="lineEndAxes">アーク生成する終点</param>
        /// <returns>メソッド結果</returns>
        private bool Check1stTanten(SketchPoint swSketchPoint, SketchSegment swLineSketchSegment1, SketchSegment swLineSketchSegment2
                                   , ref Axes filletBeginAxes, ref Axes linesMergeAxes, ref Axes lineEndAxes)
        {
            Axes swLs0StartPointAxes = new Axes();
            Axes swLs0EndPointAxes = new Axes();
            Axes swLs1StartPointAxes = new Axes();
            Axes swLs1EndPointAxes = new Axes();

            GetLineStartEndPointXYZ(swLineSketchSegment1, out swLs0StartPointAxes.X, out swLs0StartPointAxes.Y, out swLs0StartPointAxes.Z, out swLs0EndPointAxes.X, out swLs0EndPointAxes.Y, out swLs0EndPointAxes.Z);
            //始点と頂点比較
            if (swSketchPoint.X == swLs0StartPointAxes.X && swSketchPoint.Y == swLs0StartPointAxes.Y && swSketchPoint.Z == swLs0StartPointAxes.Z)
            {
                filletBeginAxes = swLs0StartPointAxes;
                linesMergeAxes = swLs0EndPointAxes;
            }
            //終点と頂点比較
            else if (swSketchPoint.X == swLs0EndPointAxes.X && swSketchPoint.Y == swLs0EndPointAxes.Y && swSketchPoint.Z == swLs0EndPointAxes.Z)
            {
                filletBeginAxes = swLs0EndPointAxes;
                linesMergeAxes = swLs0StartPointAxes;
            }
            GetLineStartEndPointXYZ(swLineSketchSegment2, out swLs1StartPointAxes.X, out swLs1StartPointAxes.Y, out swLs1StartPointAxes.Z, out swLs1EndPointAxes.X, out swLs1EndPointAxes.Y, out swLs1EndPointAxes.Z);
            //始点を終点比較
            if (linesMergeAxes.Equals(swLs1StartPointAxes))
            {
                lineEndAxes = swLs1EndPointAxes;
                return true;
                //終点を終点比較
            }
            else if (linesMergeAxes.Equals(swLs1EndPointAxes))
            {
                lineEndAxes = swLs1StartPointAxes;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 点指定接点によるフィレット作成
        /// </summary>
        /// <param name="swPartModel">swPartModel</param>
        /// <param name="swObjects">選択物(頂点、線1、線2)</param>
        private void CreateFilletByPointingTanten(ModelDoc2 swPartModel, object[] swObjects)
        {
            // The slot order set by CreateNonTrimFilletMain is relied on: a point, then two line
            // segments.
            SketchPoint swSketchPoint = (SketchPoint)swObjects[0];
            SketchSegment swLineSketchSegment1 = (SketchSegment)swObjects[1];
            SketchSegment swLineSketchSegment2 = (SketchSegment)swObjects[2];
            Axes filletBeginAxes = new Axes();
            Axes linesMergeAxes = new Axes();
            Axes lineEndAxes = new Axes();

            //頂点が線1の端点で、線2が線1の他端につながること
            if (!Check1stTanten(swSketchPoint, swLineSketchSegment1, swLineSketchSegment2, ref filletBeginAxes, ref linesMergeAxes, ref lineEndAxes))
            {
                // The order warning is shown, and the whole three-pick sequence is discarded so
                // the user starts again from the vertex.
                Message.ShowWarningMessage(SketchFillet.DLL_NAME, TANTEN_SELECT_ORDER_WARNING);
                ClearswObjectByPointingTanten();
                swPartModel.ClearSelection2(true);
                return;
            }
            short rotationDirection = GetDirection(filletBeginAxes, linesMergeAxes, lineEndAxes);
            //線が一直線の場合はフィレットできない
            if (rotationDirection == 0)
            {
                // Collinear or reversed lines would make the radius formula below divide by zero,
                // so they are stopped here.
                Message.ShowErrorMessage(SketchFillet.DLL_NAME, Properties.Resources.MSG_001);
                ClearswObjectByPointingTanten();
                swPartModel.ClearSelection2(true);
                return;
            }

            //頂点から交点までの長さと、線1・線2の単位ベクトル
            double length = Math.Sqrt(Math.Pow(linesMergeAxes.X - filletBeginAxes.X, 2) + Math.Pow(linesMergeAxes.Y - filletBeginAxes.Y, 2));
            double length2 = Math.Sqrt(Math.Pow(lineEndAxes.X - linesMergeAxes.X, 2) + Math.Pow(lineEndAxes.Y - linesMergeAxes.Y, 2));
            double u1X = (linesMergeAxes.X - filletBeginAxes.X) / length;
            double u1Y = (linesMergeAxes.Y - filletBeginAxes.Y) / length;
            double u2X = (lineEndAxes.X - linesMergeAxes.X) / length2;
            double u2Y = (lineEndAxes.Y - linesMergeAxes.Y) / length2;
            //半径 = 交点までの長さ × tan(曲がる角度 / 2)
            double radius = length * Math.Abs(u1X * u2Y - u1Y * u2X) / (1 + u1X * u2X + u1Y * u2Y);
            //中心は頂点から線1の法線方向(回転方向の側)、弧の終点は交点から線2の方向へ同じ長さの点
            Axes centerAxes = filletBeginAxes;
            centerAxes.X = filletBeginAxes.X - rotationDirection * radius * u1Y;
            // Z is not changed, because centerAxes began as a copy of filletBeginAxes.
            centerAxes.Y = filletBeginAxes.Y + rotationDirection * radius * u1X;
            Axes arcEndAxes = linesMergeAxes;
            arcEndAxes.X = linesMergeAxes.X + length * u2X;
            arcEndAxes.Y = linesMergeAxes.Y + length * u2Y;

            //マクロに選択のイベントを終了する
            EventStopFlg = true;
            // Sets the shared sketch manager here, because this path skips both GetProcessInfo
            // methods.
            swSketchMgr = swPartModel.SketchManager;
            // This path uses the cached swSelMgr from Load to create the selection data.
            SelectData swSelData = (SelectData)swSelMgr.CreateSelectData();
            swSketchMgr.AddToDB = true;
            SketchSegment swSketchSegment = (SketchSegment)swSketchMgr.CreateArc(centerAxes.X, centerAxes.Y, centerAxes.Z,
                filletBeginAxes.X, filletBeginAxes.Y, filletBeginAxes.Z, arcEndAxes.X, arcEndAxes.Y, arcEndAxes.Z, rotationDirection);
            LineAttribute lineAttribute = GetLineAttribute(swLineSketchSegment1);
            swSketchSegment.Style = lineAttribute.Style;
            swSketchSegment.Width = lineAttribute.Width;
            swSketchSegment.Color = lineAttribute.Color;

            //弧を頂点と線2に一致させ、両線に接させる
            swSketchPoint.Select4(false, swSelData);
            // Ties the picked vertex to the new arc so the arc stays attached at that point.
            swSketchSegment.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgCOINCIDENT");
            swLineSketchSegment2.Select4(false, swSelData);
            GetArcEndSketchPoint(swSketchSegment, filletBeginAxes).Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgCOINCIDENT");
            swLineSketchSegment1.Select4(false, swSelData);
            swSketchSegment.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgTANGENT");
            swLineSketchSegment2.Select4(false, swSelData);
            swSketchSegment.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgTANGENT");
            // Restores normal sketch entry after the arc and its relations are created.
            swSketchMgr.AddToDB = false;

            // Cleared before ClearSelection2, so the next selection event is processed. The buffer
            // is emptied so the next pick starts a new vertex-line sequence.
            EventStopFlg = false;
            ClearswObjectByPointingTanten();
            swPartModel.ClearSelection2(true);
        }

        /// <summary>
        /// 点指定接点による選択オブジェクトの種類をチェック
        /// </summary>
        /// <param name="selectedObjectType">選択物の種類</param>
        /// <returns>エラーチェック結果</returns>
        private bool CheckObjectTypeByPointingTanten(int selectedObjectType)
        {
            // The rule depends on how far the sequence is: with no vertex stored, only a sketch
            // point is accepted.
            if (swObjectByPointingTanten[0] == null)
            {
                if (selectedObjectType == (int)swSelectType_e.swSelSKETCHPOINTS)
                {
                    return true;
                }
            }
            else if (selectedObjectType == (int)swSelectType_e.swSelSKETCHSEGS)
            {
                // After the vertex, only straight lines are accepted; the selected object is
                // fetched again to check its segment type.
                if (((SketchSegment)swSelMgr.GetSelectedObject6(1, -1)).GetType() == (int)swSketchSegments_e.swSketchLINE)
                {
                    return true;
                }
            }
            // Reached for a line picked before any vertex, a point picked after the vertex, or any
            // non-line segment. The caller then clears the sequence.
            Message.ShowWarningMessage(SketchFillet.DLL_NAME, TANTEN_SELECT_ORDER_WARNING);
            return false;
        }
        /// <summary>
        /// Runs the whole selection workflow for a part. Returning 0 completes the notification.
        /// </summary>
        private int swPart_NewSelectionNotify() //再選択する
        {
            // swPart is cast back to ModelDoc2 because the processing code uses the general
            // document interface.
            this.CreateNonTrimFilletMain((ModelDoc2)swPart);
            return 0;
        }

        /// <summary>
        /// Same workflow for an assembly, using the assembly's document object.
        /// </summary>
        private int swAssem_NewSelectionNotify() //再選択する
        {
            this.CreateNonTrimFilletMain((ModelDoc2)swAssem);
            return 0;
        }

        /// <summary>
        /// 終了ボタンをクリックすること
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which does all the cleanup.
            Close();
        }

        /// <summary>
        /// コーナー１ラジオボタンチェック事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        private void rdbCorner1_CheckedChanged(object sender, EventArgs e)
        {
            // The drawing-line choices only matter with rdbCorner1, so they are enabled only while
            // it is checked.
            if (rdbCorner1.Checked)
            {
                rdbDrawingLine1.Enabled = true;
                rdbDrawingLine2.Enabled = true;
                rdbDrawingLine3.Enabled = true;
                // Each handler sets the other button to the opposite state. WinForms raises
                // CheckedChanged only on a real change, so the two handlers stop after one
                // exchange.
                rdbCorner2.Checked = false;
            }
            else
            {
                rdbDrawingLine1.Enabled = false;
                rdbDrawingLine2.Enabled = false;
                rdbDrawingLine3.Enabled = false;
                // Unchecking corner 1 always checks corner 2, so exactly one of the pair stays
                // checked.
                rdbCorner2.Checked = true;
            }
        }

        /// <summary>
        /// コーナー２ラジオボタンチェック事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        private void rdbCorner2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCorner2.Checked)
            {
                // Keeps rdbCorner1's handler, and the enabling of the drawing-line choices, in
                // step with this button.
                rdbCorner1.Checked = false;
            }
            else
            {
                rdbCorner1.Checked = true;
            }
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void CreateSketchFillet_Load(object sender, EventArgs e)
        {
            // Keeps the panel above the SolidWorks window while the user picks in the sketch.
            this.TopMost = true;
            // The selection manager is cached here, and the notification handlers depend on it
            // afterwards.
            this.swSelMgr = (SelectionMgr)swModel.SelectionManager;
            this.swSelMgr.EnableSelection = true;
            // Turned off so AddDimension2 in the rebuild helpers does not open a value dialog;
            // FormClosed turns it back on.
            swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, false);
            // Starts with nothing selected, so the first pick begins a fresh corner, line pair or
            // vertex sequence.
            swModel.ClearSelection2(true);
        }

        /// <summary>
        /// 点指定接点チェックボックスのチェック事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void chkPointingTanten_CheckedChanged(object sender, EventArgs e)
        {
            // In point-tangent mode the radius and both option groups are disabled, because the
            // radius and arc come from geometry.
            bool setting = !chkPointingTanten.Checked;
            textBox1.Enabled = setting;
            groupBox2.Enabled = setting;
            groupBox1.Enabled = setting;
            // A half-picked line pair is dropped when the mode changes, so it cannot mix with the
            // new mode's picks.
            ClearSwSketchSeg();
            // Deselects the current selection so the next pick starts clean in the chosen mode.
            swSelMgr.DeSelect(1);
        }
    }
}
