/*
 * Plots a list of expressions on a WPF canvas with a grid and axes, mapping between graph
 * coordinates (CanvasBounds) and pixel coordinates (ScreenBounds). Every change to the view bounds
 * re-samples all expressions into queuedPoints. That is one flat list in which each expression's
 * run starts with a separator point and a visibility marker. OnRender walks that list, drawing the
 * grid, then the axes, then line segments between neighbouring samples. Navigation and zoom
 * handlers shift or scale CanvasBounds by sensitivities read from application settings, and the
 * Perform methods let other code trigger the same actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GraphingCalculator.Properties;

namespace GraphingCalculator
{
    /// <summary>
    /// Interaction logic for GraphingCanvas.xaml
    /// </summary>
    public partial class GraphingCanvas : Canvas
    {
        /// <summary>
        /// These wrap persisted user settings; a write changes Settings.Default, which App saves on
        /// exit.
        /// </summary>
        private double PlotPrecision {
            get{ return Settings.Default.PlotPrecision; }
            set{ Settings.Default.PlotPrecision = value; }
        }
        private double GridDensity {
            get{ return Settings.Default.GridDensity; }
            set{ Settings.Default.GridDensity = value; }
        }
        private int RoundDoublesGraph {
            get{ return Settings.Default.RoundDoublesGraph; }
            set{ Settings.Default.RoundDoublesGraph = value; }
        }
        private double NavigationSens {
            get{ return Settings.Default.NavigationSensitivity; }
            set{ Settings.Default.NavigationSensitivity = value; }
        }
        private double ZoomSens {
            get{ return Settings.Default.ZoomSensitivity; }
            set{ Settings.Default.ZoomSensitivity = value; }
        }
        public List<VisualExpression> Expressions {
            get{ return expressions; }
        }
        /// <summary>
        /// Samples only the new expression and appends its run at the end of the queue, so the n-th
        /// separator in queuedPoints belongs to Expressions[n].
        /// </summary>
        public void AddExpression(VisualExpression ex) {
            Expressions.Add(ex);
            EvaluateExpression(ex);
            Redraw();
            Log.LogEvent("Plotted expression '{0}'", ex.ExpressionString);
        }
        /// <summary>
        /// Patches the marker already in the queue instead of re-sampling, so toggling visibility
        /// costs no evaluation.
        /// </summary>
        public void SetExpressionVisibility(int index, bool visibility) {
            if (Expressions[index].IsVisible == visibility)
                return;
            // if expressions have been evaluated
            if (queuedPoints.Count != 0) {
                // find in the queue the visibility marker following the separator of the corresponding expression
                int i = 0;
                // Stops just past the (index+1)-th separator, leaving i on its visibility marker.
                // For example, with index 1 and queue [S, V, p, p, S, V, ...], the loop ends with
                // i = 5.
                for (int found = -1; i < queuedPoints.Count && found < index; i++) {
                    if (queuedPoints[i] == specialSeparator)
                        found++;
                }
                // modify it's visibility
                queuedPoints[i] = visibility ? specialVisibleTrue : specialVisibleFalse;
            }
            // actually set the visibility
            Expressions[index].IsVisible = visibility;
            Redraw();
        }

        /// <summary>
        /// CanvasBounds is the visible graph region and ScreenBounds the pixel area. The
        /// conversions below divide by the widths and heights of these bounds.
        /// </summary>
        public Bounds CanvasBounds { get; set; }
        public Bounds ScreenBounds { get; set; }

        /// <summary>
        /// Maps a screen x to a graph x. This is the inverse of CoordXToScreen, so for
        /// CanvasBounds -5..5 and a width of 400, screen x 200 maps to graph x 0.
        /// </summary>
        public double CoordXToCanvas(double x) {
            double normX = x - ScreenBounds.Left;
            return CanvasBounds.Left + CanvasBounds.Width * (normX / ScreenBounds.Width);
        }
        public double CoordXToScreen(double x) {
            double normX = x - CanvasBounds.Left;
            return ScreenBounds.Left + ScreenBounds.Width * (normX / CanvasBounds.Width);
        }
        /// <summary>
        /// Maps the bottom edge to the bottom edge: CoordYToScreen(CanvasBounds.Bottom) yields
        /// ScreenBounds.Bottom, the pixel row that Canvas_SizeChanged sets to the canvas height.
        /// </summary>
        public double CoordYToCanvas(double y) {
            double normY = y - ScreenBounds.Bottom;
            return CanvasBounds.Bottom + CanvasBounds.Height * (normY / ScreenBounds.Height);
        }
        public double CoordYToScreen(double y) {
            double normY = y - CanvasBounds.Bottom;
            return ScreenBounds.Bottom + ScreenBounds.Height * (normY / CanvasBounds.Height);
        }
        public Point CoordToCanvas(double x, double y) {
            return new Point(CoordXToCanvas(x), CoordYToCanvas(y));
        }
        public Point CoordToCanvas(Point p) {
            return new Point(CoordXToCanvas(p.X), CoordYToCanvas(p.Y));
        }
        public Point CoordToScreen(double x, double y) {
            return new Point(CoordXToScreen(x), CoordYToScreen(y));
        }
        public Point CoordToScreen(Point p) {
            return new Point(CoordXToScreen(p.X), CoordYToScreen(p.Y));
        }

        /// <summary>
        /// Copies values into the existing Bounds object instead of replacing it, so any code
        /// holding that reference sees the new view. A zero or negative width or height is ignored.
        /// </summary>
        public void SetCanvasBounds(Bounds b) {
            if (b.Width <= 0 || b.Height <= 0)
                return;

            CanvasBounds.Top = b.Top;
            CanvasBounds.Bottom = b.Bottom;
            CanvasBounds.Left = b.Left;
            CanvasBounds.Right = b.Right;
            EvaluateExpressions();
            Redraw();
        }

        /// <summary>
        /// Sentinel points, recognised by exact equality, that delimit each expression's run in
        /// queuedPoints. Each run is a separator, then a visible or hidden marker, then that
        /// expression's samples.
        /// </summary>
        Point specialSeparator = new Point(Double.MaxValue, Double.MaxValue);
        Point specialVisibleTrue = new Point(0, Double.MaxValue);
        Point specialVisibleFalse = new Point(0, -Double.MaxValue);
        List<VisualExpression> expressions = new List<VisualExpression>();
        List<Point> queuedPoints = new List<Point>();

        /// <summary>
        /// The graph view starts at -5..5 on both axes. ActualWidth and ActualHeight are zero
        /// before layout, so Canvas_SizeChanged supplies the real pixel size.
        /// </summary>
        public GraphingCanvas() {
            InitializeComponent();

            CanvasBounds = new Bounds(-5, 5, 5, -5);
            ScreenBounds = new Bounds(0, 0, ActualWidth, ActualHeight);
        }

        /// <summary>
        /// Only the pixel mapping changes, so stored samples are reused without re-evaluating any
        /// expression.
        /// </summary>
        private void Canvas_SizeChanged(object sender, SizeChangedEventArgs e){
            ScreenBounds.Right  = e.NewSize.Width;
            ScreenBounds.Bottom = e.NewSize.Height;
            Redraw();
        }

        private void buttonReset_Click(object sender, RoutedEventArgs e) {
            CanvasBounds.Left   = -5;
            CanvasBounds.Right  =  5;
            CanvasBounds.Bottom = -5;
            CanvasBounds.Top    =  5;
            EvaluateExpressions();
            Redraw();
        }
        private void buttonUp_Click(object sender, RoutedEventArgs e) {
            // Shifts by a fraction of the visible height; a height of 10 with sensitivity 0.1
            // moves the view by 1 unit.
            double delta = CanvasBounds.Height * NavigationSens;
            CanvasBounds.Top    += delta;
            CanvasBounds.Bottom += delta;
            EvaluateExpressions();
            Redraw();
        }
        private void buttonLeft_Click(object sender, RoutedEventArgs e) {
            double delta = CanvasBounds.Width * NavigationSens;
            CanvasBounds.Left  -= delta;
            CanvasBounds.Right -= delta;
            EvaluateExpressions();
            Redraw();
        }
        private void buttonRight_Click(object sender, RoutedEventArgs e){
            double delta = CanvasBounds.Width * NavigationSens;
            CanvasBounds.Left  += delta;
            CanvasBounds.Right += delta;
            EvaluateExpressions();
            Redraw();
        }
        private void buttonBottom_Click(object sender, RoutedEventArgs e){
            double delta = CanvasBounds.Height * NavigationSens;
            CanvasBounds.Top    -= delta;
            CanvasBounds.Bottom -= delta;
            EvaluateExpressions();
            Redraw();
        }
        private void buttonZoomIn_Click(object sender, RoutedEventArgs e) {
            // Shrinks the view around its centre: a width of 10 with ZoomSens 2 gives newWidth 5
            // and dW 2.5, so -5..5 becomes -2.5..2.5.
            double newWidth = CanvasBounds.Width / ZoomSens;
            double newHeight = CanvasBounds.Height / ZoomSens;

            double dW = (CanvasBounds.Width - newWidth) / 2;
            double dH = (CanvasBounds.Height - newHeight) / 2;

            CanvasBounds.Left += dW;
            CanvasBounds.Right -= dW;
            CanvasBounds.Bottom += dH;
            CanvasBounds.Top -= dH;

            EvaluateExpressions();
            Redraw();
        }
        private void buttonZoomOut_Click(object sender, RoutedEventArgs e) {
            // Same arithmetic with a negative dW: a width of 10 with ZoomSens 2 gives dW -5, so
            // -5..5 becomes -10..10.
            double newWidth = CanvasBounds.Width * ZoomSens;
            double newHeight = CanvasBounds.Height * ZoomSens;

            double dW = (CanvasBounds.Width - newWidth) / 2;
            double dH = (CanvasBounds.Height - newHeight) / 2;

            CanvasBounds.Left += dW;
            CanvasBounds.Right -= dW;
            CanvasBounds.Bottom += dH;
            CanvasBounds.Top -= dH;

            EvaluateExpressions();
            Redraw();
        }


        /// <summary>
        /// Appends one run to the queue. Callers must clear the queue first when rebuilding, or old
        /// runs stay ahead of new ones.
        /// </summary>
        public void EvaluateExpression(VisualExpression expr) {
            queuedPoints.Add(specialSeparator);
            queuedPoints.Add(expr.IsVisible ? specialVisibleTrue : specialVisibleFalse);
            // The step is Width / PlotPrecision. Precision 100 over -5..5 gives steps of 0.1 and
            // about 101 samples; accumulated rounding in i may drop the last one.
            for (double i = CanvasBounds.Left; i <= CanvasBounds.Right; i += (CanvasBounds.Width / PlotPrecision)) {
                // Both cases of the variable name are set, so the expression may use x or X.
                expr.Variables["x"] = expr.Variables["X"] = i;
                var evaluatedPoint = new Point(i, expr.Evaluate());
                queuedPoints.Add(evaluatedPoint);
            }
        }
        /// <summary>
        /// Rebuilds the whole queue in Expressions order, because the samples only cover the
        /// previous view.
        /// </summary>
        public void EvaluateExpressions() {
            queuedPoints.Clear();
            foreach (var exp in Expressions)
                EvaluateExpression(exp);
        }
        public void Redraw() {
            // Only marks the canvas dirty; WPF calls OnRender on its next layout pass.
            InvalidateVisual();
        }
        
        /// <summary>
        /// Rounds to RoundDoublesGraph decimals. Centred labels sit 10 px below the point, and the
        /// others 2 px to its right.
        /// </summary>
        private void RenderDouble(DrawingContext dc, double n, Point pos, bool center) {
            FormattedText ft = new FormattedText(
                Math.Round(n, RoundDoublesGraph).ToString(),
                new System.Globalization.CultureInfo("en-US"),
                FlowDirection.LeftToRight,
                new Typeface("Arial"),
                8,
                Brushes.Black);
            if (center)
                dc.DrawText(ft, new Point(pos.X - ft.Width / 2, pos.Y + 10));
            else
                dc.DrawText(ft, new Point(pos.X + 2, pos.Y));
        }
        private void RenderGridVertical(DrawingContext dc, Pen pen, double from, double to, double interv) {
            // Negating the interval lets one loop step either up or down from zero. The end value
            // itself is excluded, and nothing is drawn when from equals to.
            if (from > to)
                interv *= -1;
            for (double i = from; (from < to && i < to) || (from > to && i > to); i += interv) {
                Point upText, bottomPt, topPt;
                // The label sits on the x axis row, while the line spans the full visible height.
                upText = CoordToScreen(i, 0);
                bottomPt = CoordToScreen(i, CanvasBounds.Bottom);
                topPt = CoordToScreen(i, CanvasBounds.Top);
                dc.DrawLine(pen, bottomPt, topPt);
                RenderDouble(dc, i, upText, true);
            }
        }
        private void RenderGridHorizontal(DrawingContext dc, Pen pen, double from, double to, double interv) {
            if (from > to)
                interv *= -1;
            for (double i = from; (from < to && i < to) || (from > to && i > to); i += interv) {
                Point leftText, leftPt, rightPt;
                // The label sits at the y axis column, while the line spans the full visible
                // width.
                leftText = CoordToScreen(0, i);
                leftPt = CoordToScreen(CanvasBounds.Left, i);
                rightPt = CoordToScreen(CanvasBounds.Right, i);
                dc.DrawLine(pen, leftPt, rightPt);
                RenderDouble(dc, i, leftText, false);
            }
        }
        private void RenderGrid(DrawingContext dc) {
            Pen pen = new Pen(new SolidColorBrush(Color.FromRgb(166, 221, 226)),1);
            pen.DashStyle = DashStyles.Dash;

            //Calculate viewbox interval
            double scaleX = Math.Truncate(ActualWidth / GridDensity);
            double scaleY = Math.Truncate(ActualHeight / GridDensity);

            if (Convert.ToInt32(scaleX) % 2 == 1) scaleX++;
            if (Convert.ToInt32(scaleY) % 2 == 1) scaleY++;

            double intervX = CanvasBounds.Width / scaleX;
            double intervY = CanvasBounds.Height / scaleY;

            // Each axis is drawn in two calls stepping outward from 0, so the grid stays aligned
            // to the origin however the view is panned.
            RenderGridVertical(dc, pen, 0, CanvasBounds.Right, intervX);
            RenderGridVertical(dc, pen, 0, CanvasBounds.Left, intervX);
            RenderGridHorizontal(dc, pen, 0, CanvasBounds.Top, intervY);
            RenderGridHorizontal(dc, pen, 0, CanvasBounds.Bottom, intervY);
        }
        /// <summary>
        /// Both axes span the full view with arrowheads at the Right and Top ends. WPF screen y
        /// grows downward, so +5 puts the Y arrow's barbs below its tip.
        /// </summary>
        private void RenderAxis(DrawingContext dc) {
            Point targetPt;
            Pen pen = new Pen(Brushes.Coral,1.5);

            //X Axis
            targetPt = CoordToScreen(CanvasBounds.Right, 0);
            dc.DrawLine(
                pen,
                CoordToScreen(CanvasBounds.Left, 0),
                targetPt);
            dc.DrawLine(
                pen,
                targetPt,
                new Point(targetPt.X - 5, targetPt.Y + 2));
            dc.DrawLine(
                pen,
                targetPt,
                new Point(targetPt.X - 5, targetPt.Y - 2));

            //Y Axis
            targetPt = CoordToScreen(0, CanvasBounds.Top);
            dc.DrawLine(
                pen,
                CoordToScreen(0, CanvasBounds.Bottom),
                targetPt);
            dc.DrawLine(
                pen,
                targetPt,
                new Point(targetPt.X - 2, targetPt.Y + 5));
            dc.DrawLine(
                pen,
                targetPt,
                new Point(targetPt.X + 2, targetPt.Y + 5));
        }
        /// <summary>
        /// Pairs each queued point with the next. At a separator it advances to the marker, builds
        /// that expression's pen and reads its visibility. Pairs whose second point is a separator
        /// are skipped, so separate expressions are never joined by a line.
        /// </summary>
        private void RenderFunctions(DrawingContext dc) {
            if (Expressions.Count == 0)
                return;

            int exprIndex = -1;
            bool isVisible = true;
            Pen pen = new Pen();

            for (int i = 0; i < queuedPoints.Count - 1; i++) {
                if (queuedPoints[i] == specialSeparator) {
                    exprIndex++;
                    // Steps onto the visibility marker; the loop's continue then moves past it to
                    // the first sample.
                    i++;
                    pen = new Pen(new SolidColorBrush(Expressions[exprIndex].Color), Expressions[exprIndex].Thickness);
                    isVisible = (queuedPoints[i] == specialVisibleTrue);
                    continue;
                }
                if (!isVisible || queuedPoints[i + 1] == specialSeparator)
                    continue;
                var left = CoordToScreen(queuedPoints[i]);
                var right = CoordToScreen(queuedPoints[i + 1]);
                // A segment is drawn when at least one end is inside the pixel area, so lines
                // leaving the edge are kept while fully off-screen pairs are skipped.
                if (ScreenBounds.IsInBounds(left) || ScreenBounds.IsInBounds(right)) { 
                    dc.DrawLine(pen, left, right);
                }
            }
        }
        /// <summary>
        /// The draw order puts functions over axes and axes over the grid. GC latency is set to
        /// LowLatency while drawing and restored afterwards.
        /// </summary>
        protected override void OnRender(DrawingContext dc) {
            var latency = System.Runtime.GCSettings.LatencyMode;
            System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.LowLatency;
            RenderGrid(dc);
            RenderAxis(dc);
            RenderFunctions(dc);
            base.OnRender(dc);
            System.Runtime.GCSettings.LatencyMode = latency;
        }

        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e) {
            // A positive Delta (wheel forward) zooms in; zero or negative zooms out.
            if(e.Delta > 0)
                buttonZoomIn_Click(this, new RoutedEventArgs());
            else
                buttonZoomOut_Click(this, new RoutedEventArgs());
        }
        /// <summary>
        /// These Perform methods run the same private handlers as the buttons, so other code can
        /// drive navigation, zoom and reset.
        /// </summary>
        public void PerformMouseWheelChange(MouseWheelEventArgs e) {
            Canvas_MouseWheel(this, e);
        }
        public void PerformMoveLeft() {
            buttonLeft_Click(this, new RoutedEventArgs());
        }
        public void PerformMoveRight() {
            buttonRight_Click(this, new RoutedEventArgs());
        }
        public void PerformMoveUp() {
            buttonUp_Click(this, new RoutedEventArgs());
        }
        public void PerformMoveDown() {
            buttonBottom_Click(this, new RoutedEventArgs());
        }
        public void PerformReset() {
            buttonReset_Click(this, new RoutedEventArgs());
        }
        public void PerformZoomIn() {
            buttonZoomIn_Click(this, new RoutedEventArgs());
        }
        public void PerformZoomOut() {
            buttonZoomOut_Click(this, new RoutedEventArgs());
        }
    }
}
