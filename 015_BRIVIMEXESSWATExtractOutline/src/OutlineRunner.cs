/*
 * Turns the line geometry of a SolidWorks drawing view into a single traced outline.
 * CreateBasicLine reads the view's polylines into LineBasic and must run before Analyze. Analyze
 * copies them into LineWork, then either merges collinear overlapping segments or drops
 * duplicates, optionally splits segments where they cross, records free ends in Endpoints and
 * traces LineOutline. Tracing starts at the leftmost segment hit by horizontal probe lines. From
 * there it keeps picking, among the segments that share the current end, the one with the smallest
 * turning angle, or the largest when TurnLeft is set. Where none fits it can extend the segment or
 * force a join. Points and segments are matched by string tokens built from truncated coordinates
 * rather than by reference, and DualLoop splices together traces made in both directions.
 */
namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;

    /// <summary>
    /// <para>OutlineRunner</para>
    /// <para>輪郭抽出処理クラス</para>
    /// </summary>
    /// <remarks></remarks>
    internal class OutlineRunner
    {
        /// <summary>
        /// 線図
        /// </summary>
        public PolyView LineBasic = new PolyView();
        /// <summary>
        /// ワーク
        /// </summary>
        public PolyView LineWork = new PolyView();
        /// <summary>
        /// アウトライン
        /// </summary>
        public PolyView LineOutline = new PolyView();
        /// <summary>
        /// 端点リスト
        /// </summary>
        public List<PolyPoint> Endpoints = new List<PolyPoint>();

        /// <summary>
        /// When true, Analyze cuts every LineWork segment at each point where it crosses another
        /// segment, after any point reduction has run.
        /// </summary>
        public bool SplitCrossPoint = false;
        /// <summary>
        /// When true, Analyze runs both reduction steps and skips the separate duplicate removal.
        /// Both steps rebuild LineWork from a dictionary keyed by segment token, which already
        /// keeps a single segment per token.
        /// </summary>
        public bool PointReduction = false;
        /// <summary>
        /// When true and no unvisited segment shares the current end during tracing, GetNextLine
        /// extends the current segment to the nearest drawing line it would meet.
        /// </summary>
        public bool EndpointsStretch = false;

        /// <summary>
        /// □直交／平行線上の判定 方法[延長] 容量
        /// </summary>
        public double EpsCapacity = 0;
        /// <summary>
        /// 穴無し削除 容量
        /// </summary>
        public double EpsMinimum = 0;

        /// <summary>
        /// 端点延伸 容量
        /// </summary>
        public double StretchCapacity = 0;
        /// <summary>
        /// 強制結合 ＯＮ
        /// </summary>
        public bool ForceJoin = false;
        /// <summary>
        /// 強制結合 容量
        /// </summary>
        public double ForceJoinCapacity = 0;

        /// <summary>
        /// 処理方向。左回り=TURE
        /// </summary>
        public bool TurnLeft = false;

        /// <summary>
        /// When true, Analyze traces the outline once in each direction and joins the two traces in
        /// CreateDualLoopLine instead of tracing once.
        /// </summary>
        public bool DualLoop = false;

        /// <summary>
        /// Source view for CreateBasicLine; it has to be assigned before that call.
        /// </summary>
        public SolidWorks.Interop.sldworks.View SldView = null;

        #region  ****** privateメンバ ******

        /// <summary>
        /// 線分数
        /// </summary>
        private int intLineCount = 0;
        /// <summary>
        /// 指示線トークン
        /// </summary>
        private string firstLineToken = string.Empty;
        /// <summary>
        /// 輪郭トークンリスト
        /// </summary>
        private List<string> lstOutlineTokens = new List<string>();

        #endregion

        #region  ****** メソッド ******

        /// <summary>
        /// クリア
        /// </summary>
        /// <remarks></remarks>
        private void Clear()
        {
            // LineBasic is deliberately left alone, so Analyze can be rerun with other options on
            // the geometry already loaded.
            Endpoints.Clear();

            firstLineToken = string.Empty;

            LineOutline.LstData.Clear();
            LineWork.LstData.Clear();
            lstOutlineTokens.Clear();
        }

        /// <summary>
        /// 入出力 >> 線図
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        public bool CreateBasicLine()
        {
            Clear();
            short nImportType = 1;
            int nCurveType = 0;
            // The same import type is used for the count and for the data call, and the count is
            // passed to SetData along with the array so it can read that many entries.
            intLineCount = SldView.GetPolyLinesAndCurvesCount(nImportType, out nCurveType);
            // A view without lines fails here, after Clear has already emptied the per-run state.
            if (intLineCount <= 0)
            {
                return false;
            }

            double[] dblLineData = null;
            dblLineData = (double[])SldView.GetPolyLinesAndCurves(nImportType);

            // A fresh PolyView replaces the old one before SetData runs, so a failed load does not
            // leave the previous view's lines in LineBasic.
            LineBasic = new PolyView();
            if (!LineBasic.SetData(dblLineData, intLineCount))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        public bool Analyze()
        {
            // Every run starts from empty endpoints, outline tokens, outline and work lists, so
            // results of an earlier Analyze call never leak into this one.
            Clear();

            // ToList copies only the list; the PolyLine objects are shared with LineBasic, so a
            // step that changes a segment in place also changes the one in LineBasic.
            LineWork.LstData = LineBasic.LstData.ToList<PolyLine>();

            // Step 1 splits overlapping collinear segments that leave a point along the same ray
            // into consecutive pieces. Step 2 then joins pairs of same-angle segments that meet
            // end to end, so the order of the two matters.
            if (PointReduction)
            {
                if (!AnalyzePointReductionStep1())
                {
                    return false;
                }
                if (!AnalyzePointReductionStep2())
                {
                    return false;
                }
            }

            //　分割交差点 処理
            if (SplitCrossPoint)
            {
                // Crossing splits run on the already reduced set, so merged segments are split
                // only where other lines really cross them.
                if (!AnalyzeSplitCrossPoint())
                {
                    return false;
                }
            }

            //　相互の線分に内包 すなわち重複する線分を削除
            if (!PointReduction)
            {
                // Only needed without reduction, because the reduction steps already collapse
                // segments with equal tokens.
                if (!AnalyzeRejectDupeLine())
                {
                    return false;
                }
            }

            //　端点　収集
            CollectEndpoint();

            // Both branches read Endpoints, which CollectEndpoint has just filled from the
            // processed LineWork.
            if (DualLoop)
            {
                //　２回ループ輪郭
                if (!CreateDualLoopLine())
                {
                    return false;
                }
            }
            else
            {
                //輪郭
                if (!CreateOutline())
                {
                    return false;
                }
            }

            // Success is also reported when no start segment was found; LineOutline is then empty
            // because Clear emptied it.
            return true;
        }

        /// <summary>
        /// 端点リストを作成
        /// 解析を実行したのちに実行すると、交点が端点として同時に取得されてしまい、
        /// 以後延伸に失敗し、描画アルゴリズムではアウトラインが完成しなくなる為
        /// 呼出時にはOutlineは無い形となる
        /// </summary>
        /// <remarks></remarks>
        public void CollectEndpoint()
        {
            // Counts how many segment ends fall on each point token, and keeps the points counted
            // exactly once. For segments A-B and B-C, A and C get a count of 1 and B gets 2, so
            // Endpoints holds copies of A and C.
            Endpoints.Clear();
            Dictionary<string, CrossPoint> DicPoints = new Dictionary<string, CrossPoint>();
            foreach (PolyLine row in LineWork.LstData)
            {
                if (!DicPoints.ContainsKey(row.ST.Token))
                {
                    DicPoints.Add(row.ST.Token, new CrossPoint(row.ST, null));
                }
                DicPoints[row.ST.Token].Counter++;

                if (!DicPoints.ContainsKey(row.EN.Token))
                {
                    DicPoints.Add(row.EN.Token, new CrossPoint(row.EN, null));
                }
                DicPoints[row.EN.Token].Counter++;
            }
            foreach (KeyValuePair<string, CrossPoint> pair in DicPoints)
            {
                if (pair.Value.Counter == 1)
                {
                    // The point is cloned so that later swaps of the segment do not move the
                    // stored endpoint.
                    Endpoints.Add(pair.Value.ValPoint.Clone());
                }
            }
        }

        /// <summary>
        /// 解析 >> 交差点分割
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        private bool AnalyzeSplitCrossPoint()
        {
            // Builds the replacement list: each segment either stays whole or is replaced by the
            // pieces it is cut into by all the other segments.
            List<PolyLine> lstChanged = new List<PolyLine>();
            List<PolyLine> lstLineWork = LineWork.LstData.ToList<PolyLine>();

            List<PolyLine> lstPoints = null;
            PolyPoint CrossPoint = null;

            // For (0,0)-(10,0) crossed at x=4 and then at x=7: the first crossing gives
            // (0,0)-(4,0) and (4,0)-(10,0). The second crossing nulls (4,0)-(10,0) and appends
            // (4,0)-(7,0) and (7,0)-(10,0).
            for (int i = 0; i < lstLineWork.Count; i++)
            {
                lstPoints = new List<PolyLine>();
                for (int j = 0; j < lstLineWork.Count; j++)
                {
                    if (i != j)
                    {
                        // The first crossing is tested against the whole segment i; once any piece
                        // exists, later segments j are tested against the pieces instead.
                        if (lstPoints.Count.Equals(0))
                        {
                            CrossPoint = LocalCommon.GetCrossPoint(lstLineWork[i], lstLineWork[j]);
                            if (CrossPoint != null)
                            {
                                // Token comparisons skip a zero-length piece when the crossing
                                // falls exactly on an end of the segment, which leaves a single
                                // piece equal to the original.
                                if (lstLineWork[i].ST.Token != CrossPoint.Token)
                                {
                                    lstPoints.Add(new PolyLine(lstLineWork[i].ST, CrossPoint));
                                }
                                if (CrossPoint.Token != lstLineWork[i].EN.Token)
                                {
                                    lstPoints.Add(new PolyLine(CrossPoint, lstLineWork[i].EN));
                                }
                            }
                        }
                        else
                        {
                            int nLstPointCount = lstPoints.Count;
                            // The count is taken before the loop, so pieces appended while
                            // handling this j are not tested against the same j again.
                            for (int k = 0; k < nLstPointCount; k++)
                            {
                                if (lstPoints[k] != null)
                                {
                                    CrossPoint = LocalCommon.GetCrossPoint(lstPoints[k], lstLineWork[j]);
                                    if (CrossPoint != null)
                                    {
                                        if (lstPoints[k].ST.Token != CrossPoint.Token)
                                        {
                                            lstPoints.Add(new PolyLine(lstPoints[k].ST, CrossPoint));
                                        }
                                        if (CrossPoint.Token != lstPoints[k].EN.Token)
                                        {
                                            lstPoints.Add(new PolyLine(CrossPoint, lstPoints[k].EN));
                                        }
                                        // Nulling keeps the list length, so the indexes k of the
                                        // remaining pieces stay valid during the loop; the nulled
                                        // entries are still copied into lstChanged below.
                                        lstPoints[k] = null;
                                    }
                                }
                            }
                        }
                    }
                }
                // An empty piece list means segment i met no other segment, so it is kept as it
                // was.
                if (lstPoints.Count.Equals(0))
                {
                    lstChanged.Add(lstLineWork[i]);
                }
                else
                {
                    foreach (PolyLine lstPoint in lstPoints)
                    {
                        lstChanged.Add(lstPoint);
                    }
                }
            }
            // LineWork's list is replaced as a whole, and RemoveDust then runs on the combined
            // result.
            LineWork.LstData = lstChanged;
            // 最後に、枝分かれした点を整理する
            LineWork.RemoveDust();

            return true;
        }

        /// <summary>
        /// 解析 >> 重複する線分を削除
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        private bool AnalyzeRejectDupeLine()
        {
            // Equal tokens mean the same two points whatever the direction, because a line token
            // puts its endpoints in x order (y order when vertical). So (0,0)-(5,0) and
            // (5,0)-(0,0) both give "0,0|5,0".
            List<PolyLine> lstLineWork = LineWork.LstData.ToList<PolyLine>();

            // Nulled entries are skipped as i, so from each group of equal tokens the first entry
            // survives and every later one is set to null.
            for (int i = 0; i < lstLineWork.Count; i++)
            {
                if (lstLineWork[i] != null)
                {
                    for (int j = 0; j < lstLineWork.Count; j++)
                    {
                        // Segments are set to null instead of removed, so the indexes i and j stay
                        // aligned for the whole scan; the nulls are handed to LineWork before
                        // RemoveDust runs.
                        if ((i != j) && (lstLineWork[j] != null) && lstLineWork[i].CompareToken(lstLineWork[j]))
                        {
                            lstLineWork[j] = null;
                        }
                    }
                }
            }
            // The working copy, nulls included, becomes LineWork's list.
            LineWork.LstData = lstLineWork;
            // 最後に、枝分かれした点を整理する
            LineWork.RemoveDust();

            return true;
        }

        /// <summary>
        /// 対象線の端点を共有するすべての角度付線分を返す
        /// </summary>
        /// <returns>端点を共有するすべての角度付線分</returns>
        /// <remarks></remarks>
        private Dictionary<string, Dictionary<double, Dictionary<string, PolyLine>>> GetPointShareds()
        {
            // 端点を共有するすべての角度付線分を返す
            Dictionary<string, Dictionary<double, Dictionary<string, PolyLine>>> dicPoints = new Dictionary<string, Dictionary<double, Dictionary<string, PolyLine>>>();
            // Maps point token to segment slope to segment token to a copy of the segment oriented
            // away from that point. Slope dy/dx does not change when a segment is reversed, so for
            // a non-vertical segment both ends file it under the same angle key.
            bool swap = false;
            foreach (PolyLine row in LineWork.LstData)
            {
                swap = true;
                foreach (PolyPoint curPoint in new PolyPoint[] { row.ST, row.EN })
                {
                    // swap is toggled before use: false at ST, so the copy is kept as is, and true
                    // at EN, so the copy is reversed. Either way the stored copy starts at the
                    // point it is filed under.
                    swap = ! swap;
                    if (!dicPoints.ContainsKey(curPoint.Token))
                    {
                        dicPoints.Add(curPoint.Token, new Dictionary<double, Dictionary<string, PolyLine>>());
                    }
                    if (!dicPoints[curPoint.Token].ContainsKey(row.Angle))
                    {
                        dicPoints[curPoint.Token].Add(row.Angle, new Dictionary<string, PolyLine>());
                    }
                    // Only the first copy per token is kept at a point, so duplicate segments
                    // appear once in each group.
                    if (!dicPoints[curPoint.Token][row.Angle].ContainsKey(row.Token))
                    {
                        dicPoints[curPoint.Token][row.Angle].Add(row.Token, row.Clone(swap));
                    }
                }
            }
            // Groups holding a single segment are first collected and cleared afterwards, because
            // changing a dictionary while it is being enumerated throws.
            List<KeyValuePair<string, double>> lstRemove = new List<KeyValuePair<string, double>>();
            foreach (KeyValuePair<string, Dictionary<double, Dictionary<string, PolyLine>>> pointPair in dicPoints)
            {
                foreach (KeyValuePair<double, Dictionary<string, PolyLine>> anglePair in pointPair.Value)
                {
                    int lstCount = anglePair.Value.Count;
                    if (lstCount.Equals(1))
                    {
                        lstRemove.Add(new KeyValuePair<string, double>(pointPair.Key, anglePair.Key));
                    }
                }
            }
            foreach (KeyValuePair<string, double> pair in lstRemove)
            {
                if (dicPoints.ContainsKey(pair.Key) && dicPoints[pair.Key].ContainsKey(pair.Value))
                {
                    // The group is cleared rather than removed, so the point and angle keys stay
                    // present; Step 1 indexes them directly without checking.
                    dicPoints[pair.Key][pair.Value].Clear();
                }
            }
            return dicPoints;
        }

        /// <summary>
        /// 解析 >> 単数角度の端点共有する線分抽出
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        private bool AnalyzePointReductionStep1()
        {
            // Starts from the current segments keyed by token, which also collapses duplicates;
            // this dictionary becomes the new LineWork at the end.
            Dictionary<string, PolyLine> lines = new Dictionary<string, PolyLine>();
            foreach (PolyLine line in LineWork.LstData)
            {
                if (!lines.ContainsKey(line.Token))
                {
                    lines.Add(line.Token, line);
                }
            }
            
            // Only point and angle groups with two or more segments still have entries, because
            // single-segment groups were cleared.
            Dictionary<string, Dictionary<double, Dictionary<string, PolyLine>>>
            dicPoints = GetPointShareds();
            PolyPoint CurPoint = null;
            PolyLine CurLine = null;
            PolyLine NewLine = null;
            List<PolyLine> LstCorrPlus = new List<PolyLine>();
            List<PolyLine> LstCurrPlus = new List<PolyLine>();

            foreach (KeyValuePair<string, Dictionary<double, Dictionary<string, PolyLine>>> pointPair in dicPoints)
            {
                foreach (KeyValuePair<double, Dictionary<string, PolyLine>> anglePair in pointPair.Value)
                {
                    int lstCount = anglePair.Value.Count;
                    // Cleared groups are skipped. Only the inner token dictionaries are changed in
                    // this loop, never the point or angle keys, so the enclosing foreach loops
                    // stay valid.
                    if (!lstCount.Equals(0))
                    {
                        LstCorrPlus.Clear();
                        LstCurrPlus.Clear();
                        CurLine = null;

                        foreach (KeyValuePair<string, PolyLine> pair in anglePair.Value)
                        {
                            if (CurLine == null)
                            {
                                CurLine = pair.Value;
                            }

                            // Segments added by earlier merges are stored without being oriented,
                            // so a segment that ends at this point is swapped to start here like
                            // the others.
                            if (pointPair.Key == pair.Value.EN.Token)
                            {
                                pair.Value.Swap();
                            }

                            // All segments in the group start at this point and have the same
                            // slope, so they lie on one of two opposite rays. The direction flags
                            // sort them by ray: at (5,0), (5,0)-(8,0) and (5,0)-(9,0) go together,
                            // and (5,0)-(2,0) goes into the other list.
                            if (CurLine.CompareDirection(pair.Value))
                            {
                                LstCorrPlus.Add(pair.Value);
                            }
                            else
                            {
                                LstCurrPlus.Add(pair.Value);
                            }
                        }

                        List<List<PolyLine>> LstLst = new List<List<PolyLine>>();
                        LstLst.Add(LstCorrPlus);
                        LstLst.Add(LstCurrPlus);
                        foreach (List<PolyLine> Lst in LstLst)
                        {
                            // Only a ray carrying two or more overlapping segments needs
                            // splitting.
                            if (Lst.Count > 1)
                            {
                                // CurLine serves only as the comparer, which orders the segments
                                // by LocalCommon.GetDistance, smallest first.
                                Lst.Sort((IComparer<PolyLine>)CurLine);
                                // CurLine.ST is the shared point, because CurLine was swapped in
                                // place above. Each segment is replaced by the piece from the
                                // previous far end to its own far end.
                                CurPoint = CurLine.ST;
                                foreach (PolyLine pair in Lst)
                                {
                                    if (lines.ContainsKey(pair.Token))
                                    {
                                        lines.Remove(pair.Token);
                                    }

                                    // The original segment is removed from its group here and at
                                    // its far end, where it was also filed under the same angle.
                                    if (dicPoints[pointPair.Key][anglePair.Key].ContainsKey(pair.Token))
                                    {
                                        dicPoints[pointPair.Key][anglePair.Key].Remove(pair.Token);
                                    }

                                    if (dicPoints[pair.EN.Token][anglePair.Key].ContainsKey(pair.Token))
                                    {
                                        dicPoints[pair.EN.Token][anglePair.Key].Remove(pair.Token);
                                    }

                                    // For (0,0)-(3,0) and (0,0)-(7,0) from (0,0), this gives
                                    // (0,0)-(3,0), the same token re-added, and then (3,0)-(7,0),
                                    // so the overlap becomes consecutive pieces.
                                    NewLine = new PolyLine(CurPoint, pair.EN);

                                    if (!lines.ContainsKey(NewLine.Token))
                                    {
                                        lines.Add(NewLine.Token, NewLine);
                                    }

                                    // The new piece is registered at both of its ends, so groups
                                    // visited later see the split pieces. The index works because
                                    // both ends are endpoints of existing segments with the same
                                    // angle key.
                                    if (!dicPoints[NewLine.ST.Token][anglePair.Key].ContainsKey(NewLine.Token))
                                    {
                                        dicPoints[NewLine.ST.Token][anglePair.Key].Add(NewLine.Token, NewLine);
                                    }

                                    if (!dicPoints[NewLine.EN.Token][anglePair.Key].ContainsKey(NewLine.Token))
                                    {
                                        dicPoints[NewLine.EN.Token][anglePair.Key].Add(NewLine.Token, NewLine);
                                    }

                                    CurPoint = NewLine.EN;
                                }
                            }
                        }
                    }
                }
            }
            // LineWork is rebuilt from the surviving and new segments.
            LineWork.LstData.Clear();
            foreach (KeyValuePair<string, PolyLine> pair in lines)
            {
                LineWork.LstData.Add(pair.Value);
            }

            // ゴミを除去する
            LineWork.RemoveDust();
            return true;
        }

        /// <summary>
        /// 対象線の端点を共有するすべての端点IDと線分トークンを返す
        /// </summary>
        /// <returns>端点を共有するすべての角度付線分</returns>
        /// <remarks></remarks>
        private Dictionary<string, Dictionary<string, PolyLine>> GetPointDicAngled()
        {
            // Maps point token to segment token to a copy oriented away from the point, as
            // GetPointShareds does, but without grouping by angle.
            Dictionary<string, Dictionary<string, PolyLine>> dicPoints = new Dictionary<string, Dictionary<string, PolyLine>>();
            // Toggled before use: false at ST and true at EN, so every copy starts at its key
            // point.
            bool swap = false;
            foreach (PolyLine row in LineWork.LstData)
            {
                swap = true;
                foreach (PolyPoint curPoint in new PolyPoint[] { row.ST, row.EN })
                {
                    swap = ! swap;
                    if (!dicPoints.ContainsKey(curPoint.Token))
                    {
                        dicPoints.Add(curPoint.Token, new Dictionary<string, PolyLine>());
                    }
                    if (!dicPoints[curPoint.Token].ContainsKey(row.Token))
                    {
                        dicPoints[curPoint.Token].Add(row.Token, row.Clone(swap));
                    }
                }
            }
            List<string> lstRemove = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, PolyLine>> pointPair in dicPoints)
            {
                int lstCount = pointPair.Value.Count;
                // A point with a single segment is a free end and cannot be a joint.
                if (lstCount.Equals(1))
                {
                    lstRemove.Add(pointPair.Key);
                }
                else
                {
                    // MaxValue marks that no angle has been seen yet. A point where two segment
                    // angles differ is a corner, so its group is cleared.
                    double angle = double.MaxValue;
                    foreach (KeyValuePair<string, PolyLine> pair in pointPair.Value)
                    {
                        if (angle == double.MaxValue)
                        {
                            angle = pair.Value.Angle;
                        }
                        else if (angle != pair.Value.Angle)
                        {
                            lstRemove.Add(pointPair.Key);
                            break;
                        }
                    }
                }
            }
            // What stays filled are points where all meeting segments share one slope.
            foreach (string key in lstRemove)
            {
                dicPoints[key].Clear();
            }
            return dicPoints;
        }

        /// <summary>
        /// 解析 >> 複数角度の端点共有する線分抽出
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        private bool AnalyzePointReductionStep2()
        {
            // Token-keyed segment set that is edited during merging and then written back to
            // LineWork.
            Dictionary<string, PolyLine> lines = new Dictionary<string, PolyLine>();
            foreach (PolyLine line in LineWork.LstData)
            {
                if (!lines.ContainsKey(line.Token))
                {
                    lines.Add(line.Token, line);
                }
            }
            
            Dictionary<string, Dictionary<string, PolyLine>>
            dicPoints = GetPointDicAngled();
    
            PolyLine NewLine = null;
            PolyLine firstLine = null;
            PolyLine secondLine = null;
            // Works as a queue: new joint points are appended while the loop runs, and lstCount
            // grows with them.
            List<string> lstKeys = dicPoints.Keys.ToList<string>();
            int lstCount = lstKeys.Count;
            Dictionary<string, PolyLine> DicLines = null;
            string key = string.Empty;

            for (int i = 0; i < lstCount; i ++)
            {
                key = lstKeys[i];
                // Visited entries are nulled, so the Contains checks below match only points still
                // waiting; a point already visited can be queued again and is then revisited.
                lstKeys[i] = null;
                if (dicPoints.ContainsKey(key))
                {
                    DicLines = dicPoints[key];
                    firstLine = null;
                    secondLine = null;

                    if (DicLines.Count != 0)
                    {
                        // Only a point where exactly two same-slope segments meet is merged. A
                        // point with three or more is left alone.
                        if(DicLines.Count == 2)
                        {
                            foreach (KeyValuePair<string, PolyLine> pair in DicLines)
                            {
                                if (key == pair.Value.EN.Token)
                                {
                                    pair.Value.Swap();
                                }
                                if (firstLine == null)
                                {
                                    firstLine = pair.Value;
                                }
                                else
                                {
                                    secondLine = pair.Value;break;
                                }
                            }

                            // The angle is checked again because merges may have put a different
                            // segment into this group since GetPointDicAngled built it.
                            if (secondLine != null && firstLine.Angle == secondLine.Angle)
                            {
                                foreach (PolyLine pair in new PolyLine[] { firstLine, secondLine })
                                {
                                    if (lines.ContainsKey(pair.Token))
                                    {
                                        lines.Remove(pair.Token);
                                    }

                                    if (dicPoints[key].ContainsKey(pair.Token))
                                    {
                                        dicPoints[key].Remove(pair.Token);
                                    }

                                    if (dicPoints.ContainsKey(pair.EN.Token))
                                    {
                                        if (dicPoints[pair.EN.Token].ContainsKey(pair.Token))
                                        {
                                            dicPoints[pair.EN.Token].Remove(pair.Token);
                                        }
                                    }
                                }
                                // Both segments start at the joint, so the new segment runs
                                // between their far ends. At (3,0), (3,0)-(0,0) and (3,0)-(7,0)
                                // become (0,0)-(7,0), and the joint point is left with no entries.
                                NewLine = new PolyLine(firstLine.EN, secondLine.EN);

                                if (!lines.ContainsKey(NewLine.Token))
                                {
                                    lines.Add(NewLine.Token, NewLine);
                                }

                                if (dicPoints.ContainsKey(NewLine.ST.Token))
                                {
                                    if (!dicPoints[NewLine.ST.Token].ContainsKey(NewLine.Token))
                                    {
                                        dicPoints[NewLine.ST.Token].Add(NewLine.Token, NewLine);
                                    }
                                }
                                if (dicPoints.ContainsKey(NewLine.EN.Token))
                                {
                                    if (!dicPoints[NewLine.EN.Token].ContainsKey(NewLine.Token))
                                    {
                                        dicPoints[NewLine.EN.Token].Add(NewLine.Token, NewLine);
                                    }
                                }

                                // The far ends are queued again so chains keep collapsing. If
                                // (7,0)-(9,0) also exists, the next merge at (7,0) gives
                                // (0,0)-(9,0).
                                if (!lstKeys.Contains(NewLine.ST.Token))
                                {
                                    lstKeys.Add(NewLine.ST.Token);
                                    lstCount ++;
                                }
                                if (!lstKeys.Contains(NewLine.EN.Token))
                                {
                                    lstKeys.Add(NewLine.EN.Token);
                                    lstCount ++;
                                }
                            }
                        }
                    }
                }
            }
            // LineWork receives the merged segment set, and RemoveDust runs after that.
            LineWork.LstData.Clear();
            foreach (KeyValuePair<string, PolyLine> pair in lines)
            {
                LineWork.LstData.Add(pair.Value);
            }

            // ゴミを除去する
            LineWork.RemoveDust();
            return true;
        }

        /// <summary>
        /// 解析 >> アウトライン作成
        /// </summary>
        /// <returns>成否　成功: TRUE 失敗： FALSE</returns>
        /// <remarks></remarks>
        private bool CreateOutline()
        {
            // ****************
            // スタート地点検索
            // ****************
            PolyLine CurPoint = GetStartLine();
            // The start segment is oriented by GetStartLine, and every following segment is a copy
            // that starts at the previous end, so the outline runs head to tail.
            if (CurPoint == null)
            {
                // 探査線と交差する線分が無い場合はこうなる
                return true;
            }

            // ******************************
            // アウトライン作成
            // ******************************
            LineOutline.LstData.Clear();
            // The token list records every segment already taken; GetNextLine uses it to avoid
            // going back along the outline.
            lstOutlineTokens.Clear();

            // アウトラインを作成
            firstLineToken = CurPoint.Token;
            // The loop stops when GetNextLine returns null: when the start segment is reached
            // again, or when no extension or forced join yields a segment.
            while (CurPoint != null)
            {
                lstOutlineTokens.Add(CurPoint.Token);
                // The segment is added after its token is recorded, so GetNextLine already treats
                // it as visited.
                LineOutline.LstData.Add(CurPoint);
                CurPoint = GetNextLine(CurPoint);
            }

            return true;
        }

        /// <summary>
        /// スタート線分取得
        /// </summary>
        /// <returns>スタート線分</returns>
        /// <remarks></remarks>
        private PolyLine GetStartLine()
        {
            // スタート側の線分
            PolyLine StartLine = null;

            // 水平線
            PolyLine Suihei = new PolyLine();

            // ワークの全体枠を取得しておく
            LineWork.GetBox();

            // 探査線の数
            double EqualCount = 10;

            // 探査線間隔 = ワーク全体枠の高さ / 探査線の数
            double CrossDistY = (LineWork.GdiMaxYY - LineWork.GdiMinYY) / EqualCount;
            // YY = ワーク全体枠の下端 + 探査線間隔
            // ~ YY < ワーク全体枠の上端 - 探査線間隔
            // YY = YY + 探査線間隔
            for (double YY = LineWork.GdiMinYY + CrossDistY;
            YY < LineWork.GdiMaxYY - CrossDistY; YY += CrossDistY)
            {
                // X軸に平行な線----
                // 探査線の始点 = ワーク全体枠の 左端,YY
                Suihei.ST.Set(LineWork.GdiMinXX, YY);
                // 探査線の終点 = ワーク全体枠の 右端,YY
                Suihei.EN.Set(LineWork.GdiMaxXX, YY);
                // 探査線定義
                Suihei.Redefinition();

                // XX starts at the right edge and drops to each smaller crossing x, so the segment
                // crossed leftmost on this probe becomes the start. A crossing lying exactly on
                // the right edge is never taken.
                double XX = LineWork.GdiMaxXX;
                List<CrossPoint> Crosss = GetCrossLines(Suihei);
                // X軸に平行な探査線と　最初に交差した線
                foreach (CrossPoint CurCross in Crosss)
                {
                    // CurCross = カーソル線と交差した線
                    if (CurCross.ValPoint._xx < XX)
                    {
                        // 交差点座標 < X端が見つかったら
                        XX = CurCross.ValPoint._xx;
                        // 交差した線 = X軸に平行な探査線のスタート線
                        StartLine = CurCross.ValLine;
                    }
                }

                // The first probe from the bottom that hits anything decides. For a box from y=0
                // to 100 the spacing is 10 and the probes run at y=10, 20 and so on up to 80. A
                // box with zero height gets no probe at all and returns null.
                if (StartLine != null)
                {
                    break;
                }
            }

            // Without TurnLeft, a sloped start segment is oriented so that y falls from ST to EN,
            // and a horizontal one so that x rises. With TurnLeft both are reversed. Swap changes
            // the segment object held in LineWork, so that entry is reoriented too; its token is
            // unchanged.
            if (StartLine == null)
            {
                // X軸に平行な探査線で一度も交差しない作りなのを感知した時はここに来る
                return null;
            }
            else
            {
                // 検出した線分をアウトラインのスタート地点に適した向きにする
                if (TurnLeft == false)
                {
                    // 右回りの場合
                    if(StartLine.IsSuihei)
                    {
                        // 完全水平な線の場合、xx以外に基準が無い為、xxの向きでの判断
                        if (StartLine.ST._xx > StartLine.EN._xx)
                        {
                            StartLine.Swap();
                        }
                    }
                    else
                    {
                        // 左回りと反対の向き
                        if (StartLine.ST._yy < StartLine.EN._yy)
                        {
                            StartLine.Swap();
                        }
                    }
                }
                else
                {
                    // 左回りの場合
                    if(StartLine.IsSuihei)
                    {
                        if(StartLine.ST._xx < StartLine.EN._xx)
                        {
                            StartLine.Swap();
                        }
                    }
                    else
                    {
                        if(StartLine.ST._yy > StartLine.EN._yy)
                        {
                            StartLine.Swap();
                        }
                    }
                }
                return StartLine;
            }
        }

        /// <summary>
        /// 次の線分を取得する
        /// </summary>
        /// <param name="curLine">現在の線分</param>
        /// <returns>線分を返却　次に見つからなければNull</returns>
        /// <remarks></remarks>
        private PolyLine GetNextLine(PolyLine curLine)
        {
            // Angle 0 stands for no candidate yet; this works because only degrees strictly
            // between 0 and 360 are accepted below.
            PolyLine newLine = null;
            double deg = 0;
            double Angle = 0;

            // 現在の線分の終点を共有する線分を選出
            List<PolyLine> pointSharedLines = GetPointSharedLines(curLine);

            // 共有点選出
            foreach (PolyLine pointSharedLine in pointSharedLines)
            {
                // Reaching the start segment ends the trace at once, even when another candidate
                // has already been chosen in this loop.
                if (firstLineToken == pointSharedLine.Token)
                {
                    // 開始線に戻ったら終了
                    return null;
                }

                // アウトラインでは無い？
                if (lstOutlineTokens.Contains(pointSharedLine.Token) == false)
                {
                    // 現在の線分から、次に選んだ線分までの角度を取得する
                    deg = LocalCommon.GetAngle(curLine, pointSharedLine);

                    // Turns of exactly 0 or 360 degrees are rejected.
                    if (!(0 >= deg) && !(deg >= 360))
                    {
                        if(TurnLeft)
                        {
                            // If the candidates give 90 and 270 degrees, TurnLeft keeps the 270
                            // candidate and the other direction keeps the 90 one.
                            if(Angle == 0 || deg > Angle)
                            {
                                // 左回り　角度が最大のもの
                                Angle = deg;
                                newLine = pointSharedLine;
                            }
                        }
                        else
                        {
                            if(Angle == 0 || deg < Angle)
                            {
                                // 右回り　角度が最小のもの
                                Angle = deg;
                                newLine = pointSharedLine;
                            }
                        }
                    }
                }
            }

            CrossPoint cross = null;
            // 端点を共有する次の線が見つからなかった場合、線分を延長して交差する図面線を探す
            if (newLine == null && EndpointsStretch)
            {
                // 延長した線と交差する図面線を調べる
                cross = GetCrossLineExtensions(curLine);
                // A hit exists only when ValPoint is set; otherwise the returned CrossPoint is the
                // empty one made in GetCrossLineExtensions.
                if (cross.ValPoint != null)
                {
                    // The hit segment must not already be part of the outline. The bridge from the
                    // current end to the hit point becomes the next outline segment, but it is not
                    // added to LineWork.
                    if (!lstOutlineTokens.Contains(cross.ValLine.Token))
                    {
                        // 現在の終点と交点を結ぶ線を生成し、それを次の線とする
                        newLine = new PolyLine(curLine.EN, cross.ValPoint);
                        //　交点で分割「始点～交点」する
                        LineWork.LstData.Add(new PolyLine(cross.ValLine.ST, cross.ValPoint));
                        //　交点で分割「交点～終点」する
                        LineWork.LstData.Add(new PolyLine(cross.ValPoint, cross.ValLine.EN));
                        //　交点で分割したのでもとの線分は削除してしまう
                        for (int i = 0; i < LineWork.LstData.Count; i++)
                        {
                            // The split halves are appended at the end, so the first segment with
                            // the hit token is the original, and that one is removed.
                            if (LineWork[i].Token == cross.ValLine.Token)
                            {
                                LineWork.LstData.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }

            // A forced join is tried only when no segment touched the current end at all,
            // including ones skipped as visited or out of angle range, and no extension hit was
            // found.
            if (newLine == null && pointSharedLines.Count == 0)
            {
                // ↑延伸に成功すると、展開先に線が存在しない為、強制結合の呼出はできない仕組みにしている
                if (cross == null || cross.ValPoint == null)
                {
                    if (ForceJoin)
                    {
                        // 強制結合
                        newLine = GetNearPointForceJoin(curLine);
                    }
                }
            }

            return newLine;
        }

        /// <summary>
        /// 各ラインで交差する線一覧を取得する
        /// </summary>
        /// <param name="curLine">現在の線分</param>
        /// <param name="onSegment">現在の線分上の点も含める</param>
        /// <returns>他の線分の一覧</returns>
        /// <remarks></remarks>
        private List<CrossPoint> GetCrossLines(PolyLine curLine, bool onSegment = true, double capacity = 0)
        {
            // Collects every other LineWork segment that LocalCommon.GetCrossPoint reports as
            // crossing curLine; onSegment and capacity are passed to it unchanged. The result may
            // be empty.
            List<CrossPoint> crossLines = new List<CrossPoint>();

            PolyPoint CrossPoint = null;

            foreach (PolyLine line in LineWork.LstData)
            {
                // 現在線と比較した線が同じラインでは無い場合
                if (curLine.Token != line.Token)
                {
                    // Segments are told apart by token, so a copy of curLine is excluded as well.
                    CrossPoint = LocalCommon.GetCrossPoint(curLine, line, onSegment, capacity);
                    if (CrossPoint != null)
                    {
                        crossLines.Add(new CrossPoint() {
ValPoint =  CrossPoint, ValLine =  line
                        });
                    }
                }
            }

            return crossLines;
        }

        /// <summary>
        /// 指定した線の端点を共有する線分を返す　終点で共有する線分に限っては、取得した線分の線の向きを反転させている
        /// </summary>
        /// <param name="curLine">現在の線分</param>
        /// <returns>端点を共有する線分の一覧</returns>
        /// <remarks></remarks>
        private List<PolyLine> GetPointSharedLines(PolyLine curLine)
        {
            // Returns copies that all start at the end of curLine. For curLine ending at (5,5),
            // (5,5)-(9,5) is returned as is and (1,5)-(5,5) is returned as (5,5)-(1,5).
            List<PolyLine> lines = new List<PolyLine>();
            double len = 0;

            foreach (PolyLine line in LineWork.LstData)
            {
                if (line != null && curLine.Token != line.Token)
                {
                    // Zero-length segments and segments no longer than EpsMinimum are never
                    // returned as neighbours.
                    len = LocalCommon.Truncate(LocalCommon.GetDistance(line));

                    if (!(len == 0 || len <= EpsMinimum))
                    {
                        // A match at the start point wins; the end point is checked only when the
                        // start point is not near.
                        if (LocalCommon.IsNear(curLine.EN, line.ST, EpsCapacity))
                        {
                            lines.Add(line.Clone());
                        }
                        else
                        {
                            if (LocalCommon.IsNear(curLine.EN, line.EN, EpsCapacity))
                            {
                                lines.Add(line.Clone(true));
                            }
                        }
                    }
                }
            }
            return lines;
        }
        /// <summary>
        /// 指定点から線分方向に延長した時に交差した位置を返す
        /// </summary>
        /// <param name="curLine">現在の線分</param>
        /// <returns>取得した交差点の情報</returns>
        /// <remarks></remarks>
        private CrossPoint GetCrossLineExtensions(PolyLine curLine)
        {
            // If nothing qualifies, this empty CrossPoint is returned. dblU keeps the smallest
            // distance found so far.
            CrossPoint cross = new CrossPoint();
            double dblU = double.MaxValue;
            double deg = 0;
            // The direction flags decide which side of EN counts as ahead. A hit behind EN on
            // either axis is skipped.
            bool dirXx = curLine.ST._xx < curLine.EN._xx;
            bool dirYy = curLine.ST._yy < curLine.EN._yy;

            // onSegment false together with StretchCapacity lets GetCrossPoint report hits on the
            // extension of curLine, not only on the segment itself.
            List<CrossPoint> crossLines = GetCrossLines(curLine, false, StretchCapacity);
            foreach (CrossPoint crossLine in crossLines)
            {
                // For curLine (0,0)-(4,0), hits at (6,0) and (9,0) are kept and (-2,0) is skipped.
                // The nearer one, (6,0), is chosen below.
                if (dirXx && crossLine.ValPoint._xx < curLine.EN._xx
                 || !dirXx && crossLine.ValPoint._xx > curLine.EN._xx)
                {
                    continue;
                }

                if (dirYy && crossLine.ValPoint._yy < curLine.EN._yy
                 || !dirYy && crossLine.ValPoint._yy > curLine.EN._yy)
                {
                    continue;
                }

                // ↓交点が出ないと null
                if (curLine.EN.Token != crossLine.ValPoint.Token
                && LocalCommon.GetCrossPoint(new PolyLine(curLine.EN, crossLine.ValPoint), crossLine.ValLine) != null)
                {
                    // The bridge from EN to the hit point must itself meet the hit segment, and a
                    // hit lying on EN is ignored. Among the hits that remain, the one nearest EN
                    // wins.
                    deg = LocalCommon.GetDistance(curLine.EN, crossLine.ValPoint);
                    if (deg < dblU)
                    {
                        dblU = deg;
                        cross = crossLine;
                    }
                }
            }

            // The hit segment is returned with the point, so the caller can split it at that
            // point.
            return cross;
        }

        /// <summary>
        /// 指定位置から定義した強制結合の距離以内に存在する最近接端点を取得し、その点まで線を延長しアウトラインとして採用する
        /// </summary>
        /// <param name="curLine">現在の線分</param>
        /// <returns>取得した線分を返す</returns>
        /// <remarks></remarks>
        private PolyLine GetNearPointForceJoin(PolyLine curLine)
        {
            // Stays null when no allowed point lies within ForceJoinCapacity.
            PolyLine newLine = null;

            // 端点を全取得して 現在までを除外し、再近接から選ぶ
            List<CrossPoint> crossPoints = new List<CrossPoint>();
            // Every end of every LineWork segment is a candidate, with its distance to curLine.EN.
            List<string> lstUses = new List<string>();

            // 全線分の端点と距離
            foreach (PolyLine line in LineWork.LstData)
            {
                foreach (PolyPoint point in new PolyPoint[] { line.ST, line.EN })
                {
                    crossPoints.Add(new CrossPoint(point, null) {
Distance = LocalCommon.GetDistance(curLine.EN, point)
                    });
                }
            }

            // 除外する点の一覧
            lstUses.Add(curLine.ST.Token);
            // The excluded tokens are the current segment's own ends, the recorded outline tokens
            // and the free ends from Endpoints.
            lstUses.Add(curLine.EN.Token);
            foreach (string lstOutlineToken in lstOutlineTokens)
            {
                if (!lstUses.Contains(lstOutlineToken))
                {
                    lstUses.Add(lstOutlineToken);
                }
            }
            // Endpoints was filled before tracing began, so free ends created later by extension
            // splits are not excluded.
            foreach (PolyPoint endpoint in Endpoints)
            {
                if (!lstUses.Contains(endpoint.Token))
                {
                    lstUses.Add(endpoint.Token);
                }
            }

            // Candidates are walked in the order set by CrossPoint's comparer. The first one not
            // excluded decides: it becomes the target if it lies within ForceJoinCapacity, and
            // otherwise the search stops.
            crossPoints.Sort((IComparer<CrossPoint>)new CrossPoint());

            // 近い点から探索
            foreach (CrossPoint cross in crossPoints)
            {
                // 除外対象の点では無い場合
                if (lstUses.Contains(cross.ValPoint.Token) == false)
                {
                    // The joining segment goes from the current end to the chosen point and, like
                    // an extension bridge, is not added to LineWork.
                    if (cross.Distance > ForceJoinCapacity)
                    {
                        // 定義した距離を超えていたらBreak
                        break;
                    }
                    else
                    {
                        //　新規線分を生成
                        newLine = new PolyLine(curLine.EN, cross.ValPoint);
                        break;
                    }
                }
            }

            return newLine;
        }

        /// <summary>
        /// ２回ループ輪郭
        /// </summary>
        /// <returns>処理結果　成功：True 失敗：False</returns>
        /// <remarks></remarks>
        private bool CreateDualLoopLine()
        {
            // The array below is built once from the starting value of TurnLeft. The opposite
            // direction is traced first and the configured one second, so after two successful
            // passes TurnLeft holds its original value.
            List<PolyLine> lstLeft = new List<PolyLine>();
            List<PolyLine> lstRight = new List<PolyLine>();

            // Each pass clears and rebuilds the outline. The second pass works on LineWork as the
            // first left it, including any segments split by extension.
            foreach (bool itemDegTrue in new bool[] {
TurnLeft == false,
  TurnLeft == true 
})
            {
                TurnLeft = itemDegTrue;
                if (!CreateOutline())
                {
                    return false;
                }

                if (TurnLeft)
                {
                    // 左
                    lstLeft = LineOutline.LstData.ToList<PolyLine>();
                }
                else
                {
                    // 右
                    lstRight = LineOutline.LstData.ToList<PolyLine>();
                }
            }

            // Finds the first left-trace segment whose token appears in the right trace at index 1
            // or later. matched keeps the result of the last comparison, so a right trace shorter
            // than two segments never matches.
            int idxLeft = -1;
            int idxRight = -1;
            bool matched = false;
            for (int leftIdx = 0; leftIdx < lstLeft.Count; leftIdx++)
            {
                idxLeft = leftIdx;
                // Right index 0 is skipped because both traces begin with the same start segment.
                for (int rightIdx = 1; rightIdx < lstRight.Count; rightIdx++)
                {
                    idxRight = rightIdx;
                    matched = lstLeft[leftIdx].Token == lstRight[rightIdx].Token;
                    if (matched)
                    {
                        break;
                    }
                }
                if (matched)
                {
                    break;
                }
            }

            // Without a match, LineOutline keeps the second trace, which follows the configured
            // direction.
            if (matched)
            {
                // 左回りアウトラインと右回りアウトラインで同じ線が検出された場合、
                // 左回りの一致線までと、右回りの一致線の手前までを結合した輪郭を生成する
                List<PolyLine> lstMarge = new List<PolyLine>();
                // The left trace is taken up to and including the shared line, then the right
                // trace up to but not including it, leaving out the start line both traces begin
                // with. If left line 3 matches right line 5, that gives left 0 to 3 followed by
                // right 1 to 4.
                for (int i = 0; i <= idxLeft; i ++)
                {
                    lstMarge.Add(lstLeft[i]);
                }
                for (int i = 1; i < idxRight; i ++)
                {
                    lstMarge.Add(lstRight[i]);
                }
                // The merged list replaces the outline, so LineOutline ends up with the spliced
                // trace.
                LineOutline.LstData = lstMarge;
            }

            // Success is reported whether or not the two traces could be joined.
            return true;
        }

        #endregion
    }
}
