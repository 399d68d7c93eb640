/*
 * Plots an X/Y curve in one of two modes: from a full point list, or, when IsDrawAllPoints is
 * false, from raw X and Y lists that are reduced to pixel-space display points each time ReSize
 * runs. In raw mode the base point list holds only the first and last pair (or nothing for
 * segmented data), and the AddPoint, Clear and RemovePoint overrides throw. ReSize empties that
 * list, clips ordered X data to the visible range, and collapses each bucket of X values to its
 * first, lowest, highest and last points. The private AddPoint then merges pixels that continue a
 * straight run, and two-point segments that share a column, row or one-pixel step are drawn once.
 * FindY looks up a Y by binary search on a sorted X list, and the copy constructor deep-copies
 * every raw list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace ValmeDex
{
    #region Class LineItem
    /// <summary>
    /// Serializable through GetObjectData, which adds only a schema number and the Line on top of
    /// the base data.
    /// </summary>
    [Serializable]
    public class LineItem : CurveItem, ICloneable, ISerializable
    {
        #region private & proctected fields
        /// <summary>
        /// When true, ReSize treats each X list as ascending and binary-searches it to skip points
        /// outside the visible X range; when false every point is walked.
        /// </summary>
        bool _isXOrderly;
        /// <summary>
        /// Flattened raw X values used in raw mode; null whenever the curve was built with
        /// bDrawAllPoint true. For the single-list constructor this is the caller's own list, not a
        /// copy.
        /// </summary>
        protected List<double> _allPointX;
        /// <summary>
        /// Per-segment raw X lists kept by reference from the segmented constructor; when non-null
        /// and non-empty, ReSize draws each segment separately instead of using the flattened list.
        /// </summary>
        protected List<List<double>> _allSubPointX;
        /// <summary>
        /// Flattened raw Y values, paired by index with _allPointX; extra entries in the longer of
        /// the two lists are ignored by ReSize.
        /// </summary>
        protected List<double> _allPointY;
        /// <summary>
        /// Per-segment raw Y lists, paired with _allSubPointX first by segment index and then by
        /// point index.
        /// </summary>
        protected List<List<double>> _allSubPointY;
        /// <summary>
        /// Pixel bounds and linear data bounds of the X scale, captured in ReSize right after
        /// SetupScaleData, so they describe the scale as it was when the data was last decimated.
        /// </summary>
        protected float _lastXMinPix = 0;
        protected float _lastXMaxPix = 0;
        protected double _lastXMin = 0;
        protected double _lastXMax = 0;
        #endregion
        #region public members

        /// <summary>
        /// Returns the raw list itself, so changes made through it show up in the next ReSize.
        /// </summary>
        public List<double> AllPointX
        {
            get
            {
                return _allPointX;
            }
        }
        /// <summary>
        /// Null unless the segmented constructor ran in raw mode.
        /// </summary>
        public List<List<double>> AllSubPointX
        {
            get
            {
                return _allSubPointX;
            }
        }
        public List<double> AllPointY
        {
            get
            {
                return _allPointY;
            }
        }
        public List<List<double>> AllSubPointY
        {
            get
            {
                return _allSubPointY;
            }
        }
        /// <summary>
        /// The setter only flips the flag: it does not move data between the raw lists and the base
        /// point list, but it does change whether AddPoint, Clear and RemovePoint throw.
        /// </summary>
        public bool IsDrawAllPoints { get { return _isDrawAllPoint; } set { _isDrawAllPoint = value; } }
        public int UnitIndex { get; set; }
        /// <summary>
        /// Defaults to 1 through _UnitMag.
        /// </summary>
        public double UnitMag { get { return _UnitMag; } set { _UnitMag = value; } }
        /// <summary>
        /// Defaults to double.MinValue through _Range.
        /// </summary>
        public double Range { get { return _Range; } set { _Range = value; } }
        #endregion

        #region Constructors

        /// <summary>
        /// Single-series constructor. The chained constructor receives either every pair (draw-all)
        /// or just the first and last pair. The flags are set after the chain returns, so during
        /// the chained constructor _isDrawAllPoint still holds its initializer value of true.
        /// </summary>
        public LineItem(string yAxisType, string label, List<double> x, List<double> y, Color color, bool bDrawAllPoint, bool isXOrderly)
            :
            this(yAxisType, label, InitPointList(x, y, bDrawAllPoint), color)
        {
            _isDrawAllPoint = bDrawAllPoint;
            _isXOrderly = isXOrderly;
            // In raw mode the caller's lists are kept by reference, so later edits to them are
            // seen by ReSize.
            if (!bDrawAllPoint)
            {
                _allPointX = x;
                _allPointY = y;
            }
        }

        /// <summary>
        /// Segmented constructor: in draw-all mode every segment is flattened into the base point
        /// list; in raw mode the base list starts empty.
        /// </summary>
        public LineItem(string yAxisType, string label, List<List<double>> x, List<List<double>> y, Color color, bool bDrawAllPoint, bool isXOrderly)
            :
            this(yAxisType, label, InitPointList(x, y, bDrawAllPoint), color)
        {
            _isDrawAllPoint = bDrawAllPoint;
            _isXOrderly = isXOrderly;
            // The segment lists are kept by reference, while the flattened lists are new copies;
            // editing a caller's segment afterwards changes what the segment path of ReSize draws
            // but not the flattened lists.
            if (!bDrawAllPoint)
            {
                _allSubPointX = x;
                _allSubPointY = y;
                _allPointX = new List<double>();
                foreach (var l in x)
                {
                    _allPointX.AddRange(l);
                }
                _allPointY = new List<double>();
                foreach (var l in y)
                {
                    _allPointY.AddRange(l);
                }
            }
        }

        /// <summary>
        /// Replaces each non-null raw list with a new empty one instead of clearing it, so lists
        /// that were passed in by a caller are left intact. base.Clear is called directly because
        /// the Clear override throws in raw mode.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (_allPointX != null)
                {
                    _allPointX = new List<double>();
                }
                if (_allPointY != null)
                {
                    _allPointY = new List<double>();
                }
                if (_allSubPointX != null)
                {
                    _allSubPointX = new List<List<double>>();
                }
                if (_allSubPointY != null)
                {
                    _allSubPointY = new List<List<double>>();
                }
                base.Clear();
            }
        }

        #endregion

        #region overriden methods

        /// <summary>
        /// In raw mode ReSize empties the base point list on every pass, and this override throws
        /// instead of adding.
        /// </summary>
        public override void AddPoint(double x, double y)
        {
            if (_isDrawAllPoint)
            {
                base.AddPoint(x, y);
            }
            else
                // Don't add the point.
                throw new Exception("IsDrawAllPoints is false");
        }

        /// <summary>
        /// Same rule as the coordinate overload: the point is added only in draw-all mode.
        /// </summary>
        public override void AddPoint(PointPair point)
        {
            if (_isDrawAllPoint)
            {
                base.AddPoint(point);
            }
            else
                // Don't add the point.
                throw new Exception("IsDrawAllPoints is false");
        }

        /// <summary>
        /// Throws in raw mode; internal code that must empty the list calls base.Clear directly, as
        /// Dispose and ReSize do.
        /// </summary>
        public override void Clear()
        {
            if (_isDrawAllPoint)
            {
                base.Clear();
            }
            else
                // Don't clear the point list.
                throw new Exception("IsDrawAllPoints is false");
        }

        /// <summary>
        /// Throws in raw mode, like the other mutating overrides.
        /// </summary>
        public override void RemovePoint(int index)
        {
            if (_isDrawAllPoint)
            {
                base.RemovePoint(index);
            }
            else
                // Don't remove the point.
                throw new Exception("IsDrawAllPoints is false");
        }

        #endregion


        /// <summary>
        /// Builds the base point list for the single-series constructor. Draw-all mode copies every
        /// pair, and null lists throw there. Raw mode keeps only the first and last pair over the
        /// shorter length: with 5 X and 4 Y values, nCount is 4 and the pairs are (x[0], y[0]) and
        /// (x[3], y[3]). One value gives one pair; empty or null lists give none.
        /// </summary>
        private static PointPairList InitPointList(List<double> x, List<double> y, bool bDrawAllPoint)
        {
            if (bDrawAllPoint)
            {
                return new PointPairList(x.ToArray(), y.ToArray());
            }
            else
            {
                PointPairList list = new PointPairList();
                if (x != null && y != null)
                {
                    int nCount = Math.Min(x.Count, y.Count);
                    if (nCount > 0)
                    {
                        PointPair first = new PointPair(x[0], y[0]);
                        list.Add(first);
                    }
                    if (nCount > 1)
                    {
                        PointPair second = new PointPair(x[nCount - 1], y[nCount - 1]);
                        list.Add(second);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Segmented counterpart: draw-all mode concatenates the segments in order into one list;
        /// raw mode returns an empty list because ReSize supplies the geometry.
        /// </summary>
        private static PointPairList InitPointList(List<List<double>> x, List<List<double>> y, bool bDrawAllPoint)
        {
            if (bDrawAllPoint)
            {
                List<double> allX = new List<double>();
                foreach (var l in x)
                {
                    allX.AddRange(l);
                }
                List<double> allY = new List<double>();
                foreach (var l in y)
                {
                    allY.AddRange(l);
                }
                return new PointPairList(allX.ToArray(), allY.ToArray());
            }
            else
            {
                return new PointPairList();
            }
        }

        /// <summary>
        /// Rebuilds the display geometry in raw mode. Order matters: the scales are set up and
        /// recorded first, the base point list is emptied, the display buffers are reset, and only
        /// then are the segments or the single series decimated into pixel points.
        /// </summary>
        public override void ReSize(GraphPane pane)
        {
            // Nothing is recomputed while the line reports its points as already set.
            if (_line.IsPointSet)
                return;

            if (_points == null)
            {
                Points = new PointPairList();
            }

            // Only an editable point list is supported; any other list type throws.
            if (!(this._points is IPointListEdit))
                throw new NotImplementedException();

            // Draw-all curves never fill the raw lists, so they return here with their point list
            // untouched.
            if (_allPointX == null || _allPointY == null)
            {
                return;
            }

            // Reset before decimation; SetSameSlopePoint clears it when the X direction reverses
            // across three consecutive display points.
            _isSameDirection = true;

            Axis xAxis = GetXAxis(pane);
            Axis yAxis = GetYAxis(pane);


            // The scales are set up here so the recorded X bounds are current; the overload sets
            // them up again for each series.
            xAxis.Scale.SetupScaleData(pane, xAxis);
            yAxis.Scale.SetupScaleData(pane, yAxis);
            _lastXMinPix = xAxis.Scale._minPix;
            _lastXMaxPix = xAxis.Scale._maxPix;
            _lastXMin = xAxis.Scale._minLinTemp;
            _lastXMax = xAxis.Scale._maxLinTemp;

            PointPairList tag = _points as PointPairList;
            // base.Clear is used because the Clear override throws in raw mode.
            base.Clear();
            _displayPoints = new Point[0];
            _displaySubPoints.Clear();
            // Segmented data takes this branch: segments are decimated one by one, and two-point
            // results are merged before being stored.
            if (_allSubPointX != null && _allSubPointY.Count > 0)
            {
                // Buckets for two-point segments: vertical ones keyed by pixel X, horizontal ones
                // by pixel Y, and one-pixel steps keyed by the packed pair of X values or of Y
                // values.
                Dictionary<int, List<Point>> verticalLinePoints = new Dictionary<int, List<Point>>();
                Dictionary<int, List<Point>> horizontalLinePoints = new Dictionary<int, List<Point>>();
                Dictionary<ulong, List<Point>> slopeLinePointsRight = new Dictionary<ulong, List<Point>>();
                Dictionary<ulong, List<Point>> slopeLinePointsLeft = new Dictionary<ulong, List<Point>>();

                int nListCount = Math.Min(_allSubPointX.Count, _allSubPointY.Count);
                for (int t = 0; t < nListCount; t++)
                {
                    // Segments whose X or Y list is empty are skipped, because the overload needs
                    // at least one point.
                    if (Math.Min(_allSubPointX[t].Count, _allSubPointY[t].Count) == 0)
                    {
                        continue;
                    }
                    List<Point> displayPoints = new List<Point>();
                    ReSize(pane, _allSubPointX[t], _allSubPointY[t], displayPoints, xAxis, yAxis, tag);
                    // A segment that reduces to a single pixel point is dropped.
                    if (displayPoints.Count > 1)
                    {
                        // Count is at least 2 here, so Count <= 2 means exactly two points; two
                        // identical points draw nothing and are skipped.
                        if (displayPoints.Count <= 2 && displayPoints[0].X == displayPoints[1].X && displayPoints[0].Y == displayPoints[1].Y)
                        {
                            continue;
                        }
                        // Vertical two-point segment: all such segments in one pixel column are
                        // merged into a single span from the lowest to the highest Y.
                        if (displayPoints.Count <= 2 && displayPoints[0].X == displayPoints[1].X)
                        {
                            int x = displayPoints[0].X;
                            if (verticalLinePoints.ContainsKey(x))
                            {
                                // Widens the stored span: a stored (4,10)-(4,20) and a new
                                // (4,5)-(4,25) give (4,5)-(4,25). Because of the else, each point
                                // can move only one end.
                                foreach (var p in displayPoints)
                                {
                                    if (p.Y < verticalLinePoints[x][0].Y)
                                        verticalLinePoints[x][0] = p;
                                    else if (p.Y > verticalLinePoints[x][1].Y)
                                        verticalLinePoints[x][1] = p;
                                }
                            }
                            else
                            {
                                // New column: the pair is stored with the smaller Y first, so
                                // index 0 is the low end.
                                if (displayPoints[0].Y > displayPoints[1].Y)
                                {
                                    verticalLinePoints[x] = new List<Point>();
                                    verticalLinePoints[x].Add(displayPoints[1]);
                                    verticalLinePoints[x].Add(displayPoints[0]);
                                }
                                else
                                {
                                    verticalLinePoints[x] = displayPoints;
                                }
                            }
                        }
                        else if (displayPoints.Count <= 2 && displayPoints[0].Y == displayPoints[1].Y)
                        {
                            // Horizontal two-point segment: merged per pixel row into one span
                            // from the smallest to the largest X, the same way as the vertical
                            // case.
                            int y = displayPoints[0].Y;
                            if (horizontalLinePoints.ContainsKey(y))
                            {
                                foreach (var p in displayPoints)
                                {
                                    if (p.X < horizontalLinePoints[y][0].X)
                                        horizontalLinePoints[y][0] = p;
                                    else if (p.X > horizontalLinePoints[y][1].X)
                                        horizontalLinePoints[y][1] = p;
                                }
                            }
                            else
                            {
                                if (displayPoints[0].X > displayPoints[1].X)
                                {
                                    horizontalLinePoints[y] = new List<Point>();
                                    horizontalLinePoints[y].Add(displayPoints[1]);
                                    horizontalLinePoints[y].Add(displayPoints[0]);
                                }
                                else
                                {
                                    horizontalLinePoints[y] = displayPoints;
                                }
                            }
                        }
                        else if (displayPoints.Count <= 2 && Math.Abs(displayPoints[0].X - displayPoints[1].X) == 1)
                        {
                            // One-pixel X step: segments with the same pair of X values are
                            // merged, keeping the lowest and highest Y, and are stored with the
                            // smaller Y first.
                            List<Point> samePoints = new List<Point>();
                            if (displayPoints[0].Y > displayPoints[1].Y)
                            {
                                samePoints.Add(displayPoints[1]);
                                samePoints.Add(displayPoints[0]);
                            }
                            else
                            {
                                samePoints = displayPoints;
                            }
                            // Packs the first X into the upper 32 bits and the second into the
                            // lower: for X values 10 and 11 the key is 10 * 2^32 + 11 =
                            // 42949672971. Order matters, so (10, 11) and (11, 10) are different
                            // keys.
                            ulong key = ((ulong)displayPoints[0].X << 32) + (ulong)displayPoints[1].X;
                            if (slopeLinePointsRight.ContainsKey(key))
                            {
                                foreach (var p in displayPoints)
                                {
                                    if (p.Y < slopeLinePointsRight[key][0].Y)
                                        slopeLinePointsRight[key][0] = p;
                                    else if (p.Y > slopeLinePointsRight[key][1].Y)
                                        slopeLinePointsRight[key][1] = p;
                                }
                            }
                            else
                            {
                                slopeLinePointsRight[key] = samePoints;
                            }
                        }
                        else if (displayPoints.Count <= 2 && Math.Abs(displayPoints[0].Y - displayPoints[1].Y) == 1)
                        {
                            // One-pixel Y step: the mirror of the X-step case, keyed by the pair
                            // of Y values, kept with the smaller X first, and merged by lowest and
                            // highest X.
                            List<Point> samePoints = new List<Point>();
                            if (displayPoints[0].X > displayPoints[1].X)
                            {
                                samePoints = new List<Point>();
                                samePoints.Add(displayPoints[1]);
                                samePoints.Add(displayPoints[0]);
                            }
                            else
                            {
                                samePoints = displayPoints;
                            }
                            ulong key = ((ulong)displayPoints[0].Y << 32) + (ulong)displayPoints[1].Y;
                            if (slopeLinePointsLeft.ContainsKey(key))
                            {
                                foreach (var p in displayPoints)
                                {
                                    if (p.X < slopeLinePointsLeft[key][0].X)
                                        slopeLinePointsLeft[key][0] = p;
                                    else if (p.X > slopeLinePointsLeft[key][1].X)
                                        slopeLinePointsLeft[key][1] = p;
                                }
                            }
                            else
                            {
                                slopeLinePointsLeft[key] = samePoints;
                            }
                        }
                        else
                        {
                            // Any other result, including every segment of three or more points,
                            // is stored as its own polyline.
                            _displaySubPoints.Add(displayPoints.ToArray());
                        }
                    }
                }
                // Merged spans are appended after the polylines, in the order vertical,
                // horizontal, X-step, Y-step.
                foreach (var item in verticalLinePoints)
                {
                    _displaySubPoints.Add(item.Value.ToArray());
                }
                foreach (var item in horizontalLinePoints)
                {
                    _displaySubPoints.Add(item.Value.ToArray());
                }
                foreach (var item in slopeLinePointsRight)
                {
                    _displaySubPoints.Add(item.Value.ToArray());
                }
                foreach (var item in slopeLinePointsLeft)
                {
                    _displaySubPoints.Add(item.Value.ToArray());
                }
            }
            else
            {
                // Single-series data is decimated into _displayPoints; with no X values the
                // display stays empty.
                if (_allPointX.Count > 0)
                {
                    List<Point> displayPoints = new List<Point>();
                    ReSize(pane, _allPointX, _allPointY, displayPoints, xAxis, yAxis, tag);
                    _displayPoints = displayPoints.ToArray();
                }
            }
        }

        /// <summary>
        /// Decimates one series into listDisplayPoints. X is cut into buckets of width 1 /
        /// _transfomRange starting at _minLinTemp, and each bucket contributes its first point, its
        /// lowest and highest Y points in index order, and its last point. Both lists must hold at
        /// least one point, and the shorter length bounds the walk.
        /// </summary>
        public void ReSize(GraphPane pane, List<double> listX, List<double> listY, List<Point> listDisplayPoints, Axis xAxis, Axis yAxis, PointPairList pointList)
        {
            Scale xScale = xAxis.Scale;
            xScale.BeginTransform();
            Scale yScale = yAxis.Scale;
            yScale.BeginTransform();
            xScale.SetupScaleData(pane, xAxis);
            yScale.SetupScaleData(pane, yAxis);
            int nIndexMin = 0;
            int nIndexMax = Math.Min(listX.Count, listY.Count) - 1;
            double dMinValue = xScale._minLinTemp;
            double dMaxValue = xScale._maxLinTemp;
            // For ordered X, the walk is narrowed to run from one point before the visible minimum
            // to one point after the visible maximum, so the segments that cross each edge are
            // kept.
            if (_isXOrderly)
            {
                nIndexMin = GetMinIndex(listX, nIndexMin, nIndexMax, dMinValue);
                nIndexMax = GetMaxIndex(listX, nIndexMin, nIndexMax, dMaxValue);
            }
            double transformRange = xScale._transfomRange;

            // interval is the bucket width in X data units; with transformRange 10 it is 0.1.
            double interval = 1.0 / transformRange;
            // lastAddedIndex is the first point of the current bucket; minYIndex and maxYIndex
            // track its lowest and highest Y, and all three start at nIndexMin.
            int lastAddedIndex = nIndexMin;
            int minYIndex = nIndexMin;
            int maxYIndex = nIndexMin;
            double maxX = 0;
            double minX = 0;

            double _minLin = xScale._minLinTemp;

            for (int t = nIndexMin + 1; t <= nIndexMax; t++)
            {
                // A point stays in the current group only while minX < x <= maxX. With _minLin 0
                // and transformRange 10, x 0.35 gives nTransform 4, maxX 0.4 and minX 0.3. The
                // initial maxX and minX of 0 make this test true for any non-NaN X, so the first
                // loop point always flushes the group that holds only nIndexMin.
                if (listX[t] > maxX || listX[t] <= minX)
                {
                    int nTransform = (int)Math.Ceiling((listX[t] - _minLin) * transformRange);
                    maxX = nTransform * interval + _minLin;
                    minX = (nTransform - 1) * interval + _minLin;

                    // Flushes the finished bucket, which spans lastAddedIndex to t - 1: always its
                    // first point, then the extremes in index order, then its last point. With Y
                    // values 5, 9, 1, 4, 6 at indices 3 to 7, max is index 4 and min is index 5,
                    // so indices 3, 4, 5 and 7 are emitted.
                    AddPoint(listDisplayPoints, listX[lastAddedIndex], listY[lastAddedIndex], xScale, yScale);
                    if (maxYIndex > minYIndex)
                    {
                        // The guards skip an extreme that is the bucket's first or last point,
                        // since those are added anyway.
                        if (minYIndex > lastAddedIndex)
                        {
                            AddPoint(listDisplayPoints, listX[minYIndex], listY[minYIndex], xScale, yScale);
                        }
                        if (maxYIndex < t - 1)
                        {
                            AddPoint(listDisplayPoints, listX[maxYIndex], listY[maxYIndex], xScale, yScale);
                        }
                    }
                    else if (maxYIndex < minYIndex)
                    {
                        if (maxYIndex > lastAddedIndex)
                        {
                            AddPoint(listDisplayPoints, listX[maxYIndex], listY[maxYIndex], xScale, yScale);
                        }
                        if (minYIndex < t - 1)
                        {
                            AddPoint(listDisplayPoints, listX[minYIndex], listY[minYIndex], xScale, yScale);
                        }
                    }
                    else
                    {
                        if (maxYIndex != lastAddedIndex && maxYIndex != t - 1)
                        {
                            AddPoint(listDisplayPoints, listX[maxYIndex], listY[maxYIndex], xScale, yScale);
                        }
                    }
                    if (t - 1 != lastAddedIndex)
                    {
                        AddPoint(listDisplayPoints, listX[t - 1], listY[t - 1], xScale, yScale);
                    }
                    // Point t opens the next bucket and is its first point.
                    lastAddedIndex = t;
                    minYIndex = t;
                    maxYIndex = t;
                }
                else
                {
                    // Ties keep the earlier index, because only strictly lower or higher Y values
                    // move the extremes.
                    if (listY[minYIndex] > listY[t])
                        minYIndex = t;
                    if (listY[maxYIndex] < listY[t])
                        maxYIndex = t;
                }
            }
            // Final bucket flush: same rule as inside the loop, with nIndexMax as the bucket's
            // last point.
            AddPoint(listDisplayPoints, listX[lastAddedIndex], listY[lastAddedIndex], xScale, yScale);
            if (maxYIndex > minYIndex)
            {
                if (minYIndex > lastAddedIndex)
                {
                    AddPoint(listDisplayPoints, listX[minYIndex], listY[minYIndex], xScale, yScale);
                }
                if (maxYIndex < nIndexMax)
                {
                    AddPoint(listDisplayPoints, listX[maxYIndex], listY[maxYIndex], xScale, yScale);
                }
            }
            else if (maxYIndex < minYIndex)
            {
                if (maxYIndex > lastAddedIndex)
                {
                    AddPoint(listDisplayPoints, listX[maxYIndex], listY[maxYIndex], xScale, yScale);
                }
                if (minYIndex < nIndexMax)
                {
                    AddPoint(listDisplayPoints, listX[minYIndex], listY[minYIndex], xScale, yScale);
                }
            }
            else
            {
                if (maxYIndex != lastAddedIndex && maxYIndex != nIndexMax)
                {
                    AddPoint(listDisplayPoints, listX[maxYIndex], listY[maxYIndex], xScale, yScale);
                }
            }
            if (lastAddedIndex != nIndexMax)
            {
                AddPoint(listDisplayPoints, listX[nIndexMax], listY[nIndexMax], xScale, yScale);
            }
        }

        /// <summary>
        /// Converts a data point to whole pixels and appends it. When _line.IsDrawPoint is false
        /// and at least two points are stored, an exact repeat of the last pixel is dropped, and a
        /// point that continues the last straight run replaces the last point instead. With only
        /// one point stored, a repeat is still appended.
        /// </summary>
        private void AddPoint(List<Point> listDisplayPoint, double x, double y, Scale xScale, Scale yScale)
        {
            // The (int) cast truncates toward zero, so nearby data values share a pixel.
            int nTransformX = (int)xScale.Transform(x);
            int nTransformY = (int)yScale.Transform(y);
            int nCount = listDisplayPoint.Count;
            if (!_line.IsDrawPoint && nCount > 1)
            {
                int nLastX = listDisplayPoint[nCount - 1].X;
                int nLastY = listDisplayPoint[nCount - 1].Y;
                if (nLastX == nTransformX && nLastY == nTransformY)
                {
                    return;
                }
                else if (nCount >= 2)
                {
                    int nLastLastX = listDisplayPoint[nCount - 2].X;
                    int nLastLastY = listDisplayPoint[nCount - 2].Y;
                    // A shared column on either of the last two steps goes to the vertical check;
                    // otherwise the slope check runs, and its divisor is then nonzero.
                    if (nTransformX == nLastX || nLastX == nLastLastX)
                    {
                        if (SetSameXPoint(nLastX, nLastLastX, nTransformX, nLastY, nLastLastY, nTransformY, listDisplayPoint, nCount))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (SetSameSlopePoint(nLastX, nLastLastX, nTransformX, nLastY, nLastLastY, nTransformY, listDisplayPoint, nCount))
                            return;
                    }
                }
            }
            listDisplayPoint.Add(new Point(nTransformX, nTransformY));
        }

        /// <summary>
        /// Extends a vertical run: when all three points share one X and Y keeps moving the same
        /// way, the last point is moved to the new one. With (5,10), (5,12) and a new (5,15),
        /// (5,12) becomes (5,15) and nothing is appended. A reversal such as (5,10), (5,12), (5,11)
        /// returns false, so the new point is appended.
        /// </summary>
        private bool SetSameXPoint(int lastX, int lastlastX, int currX, int lastY, int lastlastY, int currY, List<Point> listDisplayPoint, int nCount)
        {
            if (currX == lastX && lastX == lastlastX)
            {
                if (currY > lastY && lastY > lastlastY)
                {
                    listDisplayPoint[nCount - 1] = new Point(currX, currY);
                    return true;
                }
                else if (currY < lastY && lastY < lastlastY)
                {
                    listDisplayPoint[nCount - 1] = new Point(currX, currY);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Extends a straight run: when X keeps moving in one direction, the line through the last
        /// two points predicts a Y at the new X, truncated to int, and a match replaces the last
        /// point. With (0,0), (2,4) and a new (3,6), slope is 2 and predictY is 0 - 2 * (0 - 3) =
        /// 6, so (2,4) becomes (3,6). A change of X direction sets _isSameDirection to false and
        /// returns false.
        /// </summary>
        private bool SetSameSlopePoint(int lastX, int lastlastX, int currX, int lastY, int lastlastY, int currY, List<Point> listDisplayPoint, int nCount)
        {
            if ((lastX >= lastlastX && currX >= lastX) || (lastX <= lastlastX && currX <= lastX))
            {
                double slope = (double)(lastlastY - lastY) / (double)(lastlastX - lastX);
                int predictY = (int)(lastlastY - slope * (lastlastX - currX));
                if (predictY == currY)
                {
                    listDisplayPoint[nCount - 1] = new Point(currX, currY);
                    return true;
                }
            }
            else
            {
                _isSameDirection = false;
            }
            return false;
        }

        /// <summary>
        /// Binary search over ascending values between iFrom and iTo for the last index below
        /// dMinValue. It stops when values[i] &lt; dMinValue &lt;= values[i + 1], or when the range
        /// shrinks to adjacent indices, where iFrom is returned. For values 0 to 5 and dMinValue
        /// 2.5, middle 2 is below, the search moves to 2..5, and index 2 is returned. If no value
        /// is below, the result is iFrom.
        /// </summary>
        private int GetMinIndex(List<double> values, int iFrom, int iTo, double dMinValue)
        {
            if (iFrom == iTo || iFrom + 1 == iTo)
            {
                return iFrom;
            }
            else if (values[iFrom] < dMinValue && values[iFrom + 1] >= dMinValue)
            {
                return iFrom;
            }
            else
            {
                int middle = (iFrom + iTo) / 2;
                if (values[middle] < dMinValue)
                {
                    return GetMinIndex(values, middle, iTo, dMinValue);
                }
                else
                {
                    return GetMinIndex(values, iFrom, middle, dMinValue);
                }
            }
        }

        /// <summary>
        /// Mirror of GetMinIndex: finds the first index above dMaxValue, returning iTo when the
        /// range shrinks to adjacent indices. For values 0 to 5, range 2..5 and dMaxValue 3.5, the
        /// search goes to 3..5, then 3..4, and returns 4. If no value is above, the result is iTo.
        /// </summary>
        private int GetMaxIndex(List<double> values, int iFrom, int iTo, double dMaxValue)
        {
            if (iFrom == iTo || iFrom + 1 == iTo)
            {
                return iTo;
            }
            else if (values[iTo] > dMaxValue && values[iTo - 1] <= dMaxValue)
            {
                return iTo;
            }
            else
            {
                int middle = (iFrom + iTo) / 2;
                if (values[middle] > dMaxValue)
                {
                    return GetMaxIndex(values, iFrom, middle, dMaxValue);
                }
                else
                {
                    return GetMaxIndex(values, middle, iTo, dMaxValue);
                }
            }
        }

        /// <summary>
        /// Looks up the Y paired with dX. The direction of X is judged only from the first and last
        /// values, and the matching binary search then picks an index. Returns false for an empty X
        /// list or when that index has no Y, leaving dY unchanged.
        /// </summary>
        public bool FindY(List<double> listX, List<double> listY, double dX, ref double dY)
        {
            if (listX.Count == 0)
            {
                return false;
            }
            int iFinded;
            if (listX[listX.Count - 1] >= listX[0])
            {
                iFinded = FindXIndexAsc(listX, dX, 0, listX.Count - 1);
            }
            else
            {
                iFinded = FindXIndexDes(listX, dX, 0, listX.Count - 1);
            }
            if (iFinded >= listY.Count)
            {
                return false;
            }
            dY = listY[iFinded];
            return true;
        }

        /// <summary>
        /// Returns the index of an exact match when it lands on a middle; otherwise returns the
        /// lower end of the final adjacent range. For X 0, 10, 20, 30 and dX 25, the range goes
        /// 0..3, 1..3, 2..3, and index 2 (X 20) is returned. A dX below every X returns index1.
        /// </summary>
        private int FindXIndexAsc(List<double> listX, double dX, int index1, int index2)
        {
            if (index1 == index2 || index1 == index2 - 1)
            {
                return index1;
            }
            int middle = (index1 + index2) / 2;
            double xMiddle = listX[middle];
            if (dX.Equals(xMiddle))
            {
                return middle;
            }
            else if (xMiddle > dX)
            {
                return FindXIndexAsc(listX, dX, index1, middle);
            }
            else
            {
                return FindXIndexAsc(listX, dX, middle, index2);
            }
        }

        /// <summary>
        /// Same search for descending X: a middle value above dX moves the search right, toward
        /// smaller values.
        /// </summary>
        private int FindXIndexDes(List<double> listX, double dX, int index1, int index2)
        {
            if (index1 == index2 || index1 == index2 - 1)
            {
                return index1;
            }
            int middle = (index1 + index2) / 2;
            double xMiddle = listX[middle];
            if (dX.Equals(xMiddle))
            {
                return middle;
            }
            else if (xMiddle > dX)
            {
                return FindXIndexDes(listX, dX, middle, index2);
            }
            else
            {
                return FindXIndexDes(listX, dX, index1, middle);
            }
        }

        #region public members

        /// <summary>
        /// Gets or sets the <see cref="Line"/> that defines the appearance of the
        /// lines drawn between the symbols.
        /// </summary>
        public Line Line
        {
            get { return _line; }
            set { _line = value; }
        }
        #endregion

        /// <summary>
        /// Always returns false, whatever the pane.
        /// </summary>
        internal override bool IsZIncluded(GraphPane pane)
        {
            return false;
        }

        /// <summary>
        /// Always returns true, whatever the pane.
        /// </summary>
        internal override bool IsXIndependent(GraphPane pane)
        {
            return true;
        }

        #region variables

        /// <summary>
        /// Defaults to draw-all mode; the raw-mode constructors overwrite it after their chained
        /// constructor runs.
        /// </summary>
        protected bool _isDrawAllPoint = true;
        /// <summary>
        /// The float literal 1.0f widens to exactly 1.0.
        /// </summary>
        private double _UnitMag = 1.0f;
        private double _Range = double.MinValue;
        #endregion

        /// <summary>
        /// Set to true at the start of each ReSize and cleared by SetSameSlopePoint; internal, so
        /// other code in the assembly can read it.
        /// </summary>
        internal bool _isSameDirection = true;
        #region Constructors
        /// <summary>
        /// Constructor that defines the label text, the point list, the color
        /// and the line width
        /// </summary>
        /// <param name="label">The label for this curve</param>
        /// <param name="points">An IPointList of X,Y data points that define
        /// this curve.</param>
        /// <param name="color">The color to use for the line for
        /// this curve</param>
        /// <param name="lineWidth">Specifies the pen width for the curve line;
        /// zero hides the line</param>
        public LineItem(string yAxisType, string label, IPointList points, Color color, float lineWidth)
            :
            base(yAxisType, label, points)
        {
            _line = new Line(color);

            if (lineWidth == 0)
            {
                _line.IsVisible = false;
            }
            else
            {
                _line.Width = lineWidth;
            }
        }

        /// <summary>
        /// Constructor that defines the label text, the point list and the color,
        /// using the default line width.
        /// </summary>
        /// <param name="label">The label for this curve</param>
        /// <param name="points">An IPointList of X,Y data points that define
        /// this curve.</param>
        /// <param name="color">The color to use for the line for
        /// this curve</param>
        public LineItem(string yAxisType, string label, IPointList points,
                    Color color)
            :
            this(yAxisType, label, points, color, LineBase.Default.Width)
        {
        }

        /// <summary>
        /// The Copy Constructor
        /// </summary>
        /// <param name="rhs">The CurveItem object from which to copy</param>
        public LineItem(LineItem rhs)
            : base(rhs)
        {
            // Every list is copied, nested segment lists included, so the clone shares no raw data
            // with rhs or with the caller's original lists.
            _line = new Line(rhs.Line);
            _isDrawAllPoint = rhs._isDrawAllPoint;
            _isXOrderly = rhs._isXOrderly;
            _allPointX = rhs._allPointX == null ? null : new List<double>(rhs._allPointX);
            _allPointY = rhs._allPointY == null ? null : new List<double>(rhs._allPointY);
            _allSubPointX = rhs._allSubPointX == null ? null : rhs._allSubPointX.ConvertAll(l => new List<double>(l));
            _allSubPointY = rhs._allSubPointY == null ? null : rhs._allSubPointY.ConvertAll(l => new List<double>(l));
        }

        /// <summary>
        /// Implement the <see cref="System.ICloneable" /> interface in a typesafe manner by just
        /// calling the typed version of <see cref="Clone" />
        /// </summary>
        /// <returns>A deep copy of this object</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Typesafe, deep-copy clone method.
        /// </summary>
        /// <returns>A new, independent copy of this class</returns>
        public LineItem Clone()
        {
            return new LineItem(this);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Current schema value that defines the version of the serialized file
        /// </summary>
        public const int schema2 = 10;

        /// <summary>
        /// Populates a <see cref="SerializationInfo"/> instance with the data needed to serialize the target object
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> instance that defines the serialized data</param>
        /// <param name="context">A <see cref="StreamingContext"/> instance that contains the serialized data</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the schema number and the Line are added on top of the base data; the raw lists
            // and mode flags are not written.
            base.GetObjectData(info, context);

            // Serialize parameters
            info.AddValue("schema2", schema2);
            info.AddValue("line", _line);
        }

        #endregion

        #region Rendering Methods

        /// <summary>
        /// Draw this curve's line when the curve is visible.
        /// </summary>
        public override void Draw(Graphics g, GraphPane pane, float scaleFactor)
        {
            // An invisible curve draws nothing, not even its line.
            if (_isVisible)
            {
                Line.Draw(g, pane, this, scaleFactor);
            }
        }

        /// <summary>
        /// Draw a representative key for this <see cref="LineItem"/>
        /// on this legend: the filled background and a line through the middle.
        /// </summary>
        /// <param name="g">
        /// A graphic device object to be drawn into.  This is normally e.Graphics from the
        /// PaintEventArgs argument to the Paint() method.
        /// </param>
        /// <param name="pane">
        /// A reference to the <see cref="GraphPane"/> object that is the parent or
        /// owner of this object.
        /// </param>
        /// <param name="rect">
        /// The bounding <see cref="RectangleF"/> to be drawn into the rectangle.
        /// This rectangle is in pixel coordinates.
        /// </param>
        /// <param name="scaleFactor">
        /// The scaling factor to be used for rendering objects.  This is calculated and
        /// passed down by the parent <see cref="GraphPane"/> object using the
        /// <see cref="PaneBase.CalcScaleFactor"/> method, and is used to proportionally adjust
        /// font sizes, etc. according to the actual size of the graph.
        /// </param>
        public override void DrawLegendKey(Graphics g, GraphPane pane,
                    RectangleF rect, float scaleFactor)
        {
            // For a rect with Top 10 and Height 7, y is (int)(10 + 3.5) = 13.
            float pixLeft = rect.Left;

            // Get the middle location for the line
            int y = (int)(rect.Top + rect.Height / 2);

            // First, fill in the background of the legend key with the
            // Fill Color or Fill Brush
            _line.Fill.Draw(g, rect);

            // Now draw the line
            _line.DrawSegment(g, pane,
                    pixLeft, y, rect.Right, y, scaleFactor);
        }

        #endregion
    }

    #endregion


}
