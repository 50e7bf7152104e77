using ZaldeTec.Cis300.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeTec.Cis300.TravelingSalesperson
{
    /// <summary>
    /// A user interface for the traveling salesperson program.
    /// </summary>
    public class UserInterface : Form
    {
        // A Drawing instance on which to draw the current map.
        private Drawing uxMap;

        // A text box for displaying the current mouse position.
        private TextBox uxCurrentPoint;

        // A list box to contain the points.
        private ListBox uxPoints;

        // A button to find the shortest path.
        private Button uxFindPath;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;


        // Initializes the components of this form.
        private void InitializeComponent()
        {
            this.uxPoints = new System.Windows.Forms.ListBox();
            this.uxFindPath = new System.Windows.Forms.Button();
            this.uxCurrentPoint = new System.Windows.Forms.TextBox();
            this.uxClear = new System.Windows.Forms.Button();
            this.uxMap = new ZaldeTec.Cis300.Components.Drawing();
            this.uxPrevious = new System.Windows.Forms.Button();
            this.uxHistoryLengthLabel = new System.Windows.Forms.Label();
            this.uxHistoryLength = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.uxHistoryLength)).BeginInit();
            this.SuspendLayout();
            // 
            // uxPoints
            // 
            this.uxPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxPoints.FormattingEnabled = true;
            this.uxPoints.ItemHeight = 24;
            this.uxPoints.Location = new System.Drawing.Point(635, 47);
            this.uxPoints.Name = "uxPoints";
            this.uxPoints.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.uxPoints.Size = new System.Drawing.Size(148, 316);
            this.uxPoints.TabIndex = 1;
            // 
            // uxFindPath
            // 
            this.uxFindPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxFindPath.Enabled = false;
            this.uxFindPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxFindPath.Location = new System.Drawing.Point(635, 410);
            this.uxFindPath.Name = "uxFindPath";
            this.uxFindPath.Size = new System.Drawing.Size(147, 35);
            this.uxFindPath.TabIndex = 3;
            this.uxFindPath.Text = "Find Path";
            this.uxFindPath.UseVisualStyleBackColor = true;
            this.uxFindPath.Click += new System.EventHandler(this.uxFindPath_Click);
            // 
            // uxCurrentPoint
            // 
            this.uxCurrentPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCurrentPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxCurrentPoint.Location = new System.Drawing.Point(635, 12);
            this.uxCurrentPoint.Name = "uxCurrentPoint";
            this.uxCurrentPoint.ReadOnly = true;
            this.uxCurrentPoint.Size = new System.Drawing.Size(148, 29);
            this.uxCurrentPoint.TabIndex = 5;
            // 
            // uxClear
            // 
            this.uxClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxClear.Location = new System.Drawing.Point(635, 369);
            this.uxClear.Name = "uxClear";
            this.uxClear.Size = new System.Drawing.Size(147, 35);
            this.uxClear.TabIndex = 6;
            this.uxClear.Text = "Clear";
            this.uxClear.UseVisualStyleBackColor = true;
            this.uxClear.Click += new System.EventHandler(this.uxClear_Click);
            // 
            // uxMap
            // 
            this.uxMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMap.BackColor = System.Drawing.Color.White;
            this.uxMap.Location = new System.Drawing.Point(-2, 2);
            this.uxMap.Name = "uxMap";
            this.uxMap.Size = new System.Drawing.Size(631, 543);
            this.uxMap.TabIndex = 7;
            this.uxMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxMap_MouseDown);
            this.uxMap.MouseLeave += new System.EventHandler(this.uxMap_MouseLeave);
            this.uxMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uxMap_MouseMove);
            // 
            // uxPrevious
            // 
            this.uxPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPrevious.Enabled = false;
            this.uxPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxPrevious.Location = new System.Drawing.Point(635, 451);
            this.uxPrevious.Name = "uxPrevious";
            this.uxPrevious.Size = new System.Drawing.Size(147, 35);
            this.uxPrevious.TabIndex = 8;
            this.uxPrevious.Text = "Previous";
            this.uxPrevious.UseVisualStyleBackColor = true;
            this.uxPrevious.Click += new System.EventHandler(this.uxPrevious_Click);
            // 
            // uxHistoryLengthLabel
            // 
            this.uxHistoryLengthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxHistoryLengthLabel.AutoSize = true;
            this.uxHistoryLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxHistoryLengthLabel.Location = new System.Drawing.Point(631, 489);
            this.uxHistoryLengthLabel.Name = "uxHistoryLengthLabel";
            this.uxHistoryLengthLabel.Size = new System.Drawing.Size(129, 24);
            this.uxHistoryLengthLabel.TabIndex = 9;
            this.uxHistoryLengthLabel.Text = "History Length";
            // 
            // uxHistoryLength
            // 
            this.uxHistoryLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxHistoryLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxHistoryLength.Location = new System.Drawing.Point(635, 516);
            this.uxHistoryLength.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.uxHistoryLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uxHistoryLength.Name = "uxHistoryLength";
            this.uxHistoryLength.Size = new System.Drawing.Size(146, 29);
            this.uxHistoryLength.TabIndex = 10;
            this.uxHistoryLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.uxHistoryLength.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.uxHistoryLength.ValueChanged += new System.EventHandler(this.uxHistoryLength_ValueChanged);
            // 
            // UserInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 556);
            this.Controls.Add(this.uxHistoryLength);
            this.Controls.Add(this.uxHistoryLengthLabel);
            this.Controls.Add(this.uxPrevious);
            this.Controls.Add(this.uxMap);
            this.Controls.Add(this.uxClear);
            this.Controls.Add(this.uxCurrentPoint);
            this.Controls.Add(this.uxFindPath);
            this.Controls.Add(this.uxPoints);
            this.MinimumSize = new System.Drawing.Size(300, 350);
            this.Name = "UserInterface";
            this.Text = "Traveling Salesperson";
            ((System.ComponentModel.ISupportInitialize)(this.uxHistoryLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes of resources used by this form.
        /// </summary>
        /// <param name="disposing">Indicates whether the caller wants to dispose of resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // An array of the Points on the map.
        private Point[] _points;

        // A stack containing the indices of the points in the current path.
        private Stack<int> _indices;

        // A stack containing the weights of the edges in the current path.
        private Stack<double> _distances;

        // An array indicating which points are in the current path.
        private bool[] _usedIndices;

        // The index of the next point to try adding to the path.
        private int _currentIndex;

        // The total distance of all of the edges in the current path.
        private double _currentDistance;

        // The total distance of all of the edges in the shortest path.
        private double _minimumDistance;

        // The indices of the points in the shortest path found.
        private int[] _shortestPath;

        // The stack that keeps track of the points of the previous shortest paths. 
        private BoundedStack<Point[]> _previousPoints = new BoundedStack<Point[]>();

        // The stack that keeps track of the previous shortest paths, as indices. 
        private BoundedStack<int[]> _previousPaths = new BoundedStack<int[]>();

        // The stack that keeps track of the previous shortest distances. 
        private BoundedStack<double> _previousDistances = new BoundedStack<double>();

        // A button that clears the form.
        private Button uxClear;

        // A button that goes back to the previous paths.
        private Button uxPrevious;

        // A label for the History Length box.
        private Label uxHistoryLengthLabel;

        // The number box representing the history length in the stack.
        private NumericUpDown uxHistoryLength;


        /// <summary>
        /// Constructs and initializes a new user interface for the traveling salesperson program.
        /// </summary>
        public UserInterface()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the location of the mouse click to the list of points and the corresponding point to the map.
        /// </summary>
        /// <param name="sender">The <c>uxMap</c> control that was clicked.</param>
        /// <param name="e">Indicates the cursor position and which button was pressed.</param>
        private void uxMap_MouseDown(object sender, MouseEventArgs e)
        {
            DrawPoint(e.Location);
            if (uxPoints.Items.Count >= 2)
            {
                uxFindPath.Enabled = true;
            }
        }

        /// <summary>
        /// Changes the text of the current point text box when the mouse is over the map.
        /// </summary>
        /// <param name="sender">The <c>uxMap</c> control where the mouse is.</param>
        /// <param name="e">Indicates the position of the mouse.</param>
        private void uxMap_MouseMove(object sender, MouseEventArgs e)
        {
            uxCurrentPoint.Text = e.Location.ToString();
        }

        /// <summary>
        /// Changes the text of the current point text box when the mouse leaves the map.
        /// </summary>
        /// <param name="sender">The <c>uxMap</c> control where the mouse was.</param>
        /// <param name="e">Contains event data.</param>
        private void uxMap_MouseLeave(object sender, EventArgs e)
        {
            uxCurrentPoint.Text = "";
        }

        /// <summary>
        /// Clears the map, list box of points, and disables the Find Path button.
        /// </summary>
        /// <param name="sender">The <c>uxClear</c> control that was clicked.</param>
        /// <param name="e">Contains event data.</param>
        private void uxClear_Click(object sender, EventArgs e)
        {
            uxMap.Clear();
            uxPoints.Items.Clear();
            uxFindPath.Enabled = false;
        }

        /// <summary>
        /// Finds the shortest path in which each point is visited exactly once and the path ends in the same point where it begins.
        /// </summary>
        /// <param name="sender">The <c>uxFindPath</c> control that was clicked.</param>
        /// <param name="e">Contains event data.</param>
        private void uxFindPath_Click(object sender, EventArgs e)
        {
            InitializeAlgorithm();
            while (_indices.Count > 1 || _currentIndex < _points.Length)
            {
                if (_indices.Count == _points.Length)
                {
                    Point p = _points[_indices.Peek()];
                    double distanceToStart = Distance(p, _points[0]);
                    double pathDistance = _currentDistance + distanceToStart;
                    if (pathDistance < _minimumDistance)
                    {
                        _minimumDistance = pathDistance;
                        _indices.CopyTo(_shortestPath, 0);

                    }
                    BackUp();
                }
                else
                {
                    if (_currentIndex == _points.Length)
                    {
                        BackUp();
                    }
                    else {
                        if (_usedIndices[_currentIndex] == false)
                        {
                            _usedIndices[_currentIndex] = true;
                            _distances.Push(Distance(_points[_indices.Peek()], _points[_currentIndex]));
                            _currentDistance = _currentDistance + _distances.Peek();
                            _indices.Push(_currentIndex);
                            _currentIndex = 1;
                        }
                        else
                        {
                            _currentIndex = _currentIndex + 1;
                        }
                    }
                }
                
            }
            Show();
        }

        /// <summary>
        /// Shows the shortest path by drawing all of the necessary points and lines.
        /// </summary>
        private void Show()
        {
            uxMap.Clear();
            for (int i = 0; i < _shortestPath.Length; i++)
            {
                DrawPoint(_points[_shortestPath[i]]);
            }
            for (int i = 0; i < _shortestPath.Length - 1; i++)
            {
                uxMap.DrawLine(_points[_shortestPath[i]], _points[_shortestPath[i + 1]]);
            }
            uxMap.DrawLine(_points[_shortestPath[0]], _points[_shortestPath[_shortestPath.Length - 1]]);
            MessageBox.Show("The shortest distance of the path is " + _minimumDistance);
        }

        /// <summary>
        /// Draws a point at the given location.
        /// </summary>
        /// <param name="p">The point where the new point is to be drawn.</param>
        private void DrawPoint(Point p)
        {
            uxPoints.Items.Add(p);
            uxMap.DrawPoint(p);
        }

        /// <summary>
        /// Initializes the values for the algorithm.
        /// </summary>
        private void InitializeAlgorithm()
        {
            if (_points != null)
            {
                _previousPoints.Push(_points);
                _previousPaths.Push(_shortestPath);
                _previousDistances.Push(_minimumDistance);
                uxPrevious.Enabled = true;
            }
            
            _points = new Point[uxPoints.Items.Count];
            for (int i = 0; i < _points.Length; i++)
            {
                _points[i] = (Point)uxPoints.Items[i];
            }
            uxPoints.Items.Clear();
            _indices = new Stack<int>();
            _indices.Push(0);
            _distances = new Stack<double>();
            _usedIndices = new bool[_points.Length];
            _usedIndices[0] = true;
            _minimumDistance = double.PositiveInfinity;
            _currentDistance = 0;
            _shortestPath = new int[_points.Length];
            _currentIndex = 1;
        }

        /// <summary>
        /// Backs up the algorithm.
        /// </summary>
        private void BackUp()
        {
            _currentIndex = _indices.Pop();
            _usedIndices[_currentIndex] = false;
            _currentDistance = _currentDistance - _distances.Pop();
            _currentIndex = _currentIndex + 1;
        }

        /// <summary>
        /// Finds the Euclidean distance between two points.
        /// </summary>
        /// <param name="p1">The first point.</param>
        /// <param name="p2">The second point.</param>
        /// <returns>The distance between the points.</returns>
        private double Distance(Point p1, Point p2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Goes back to the previous path.
        /// </summary>
        /// <param name="sender">The previous button.</param>
        /// <param name="e">Event data.</param>
        private void uxPrevious_Click(object sender, EventArgs e)
        {
            uxPoints.Items.Clear();
            _points = _previousPoints.Pop();
            _shortestPath = _previousPaths.Pop();
            _minimumDistance = _previousDistances.Pop();
            uxPrevious.Enabled = _previousPoints.Count > 0;
            Show();
        }

        /// <summary>
        /// Resizes the stacks to keep track of a different number of points, paths, and distances.
        /// </summary>
        /// <param name="sender">The uxHistoryLength number box.</param>
        /// <param name="e">Event data.</param>
        private void uxHistoryLength_ValueChanged(object sender, EventArgs e)
        {
            _previousPoints.Resize((int)uxHistoryLength.Value);
            _previousPaths.Resize((int)uxHistoryLength.Value);
            _previousDistances.Resize((int)uxHistoryLength.Value);
        }
    }
}
