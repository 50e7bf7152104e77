/*
 * A Windows Forms window for training a MultilayerPerceptron on loaded images and then classifying
 * test images, with optional noise added first. Each list item keeps its Bitmap in Tag, and each
 * Bitmap can keep its pixel array in its own Tag; the ImageOperations alias (lab2.HopfieldNetwork)
 * builds that array on first use. Training groups images by the first character of their file
 * names and then enables the noise and result panels. Adding a training image disables those
 * panels again and empties the test list. testBitmap always holds the image that recognition
 * reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using lab2;
using ImageOperations = lab2.HopfieldNetwork;

namespace lab3
{
    public class Form1 : Form
    {
        /// <summary>
        /// Stays null until the first successful training; button_recognize_Click returns early
        /// while it is null.
        /// </summary>
        private MultilayerPerceptron perceptron;
        private bool isTeach = false;
        /// <summary>
        /// Either the selected test item's own bitmap or a noised bitmap that this form created
        /// from it.
        /// </summary>
        private Bitmap testBitmap;

        private TableLayoutPanel tableLayoutPanel1;
        private InterpolatedBox interpolatedBox_image;
        private InterpolatedBox interpolatedBox_test;
        private Panel panel3;
        private Label label_teach;
        private Button button_teach;
        private Button button_recognize;
        private MyListView myListView_result;
        private Label label3;
        private TextBox textBox_betaSpeed;
        private Label label2;
        private TextBox textBox_alfaSpeed;
        private Label label4;
        private TextBox textBox_maxError;
        private TableLayoutPanel tableLayoutPanel2;
        private MyListView myListView_images;
        private Panel panel1;
        private Button button_add;
        private Button button_clear;
        private TableLayoutPanel tableLayoutPanel_noise;
        private MyListView myListView_test;
        private Panel panel4;
        private Button button_ApplyNoise;
        private Label label1;
        private NumericUpDown numericUpDown_noise;
        private TableLayoutPanel tableLayoutPanel_result;
        private Panel panel2;
        private GroupBox groupBox1;
        private GroupBox groupBox_noise;
        private GroupBox groupBox_result;
        private System.Windows.Forms.Label label_iterationCount;
        private Button button_addTest;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            // The form starts in the untrained state, with the noise and result panels disabled.
            switchSomeComponents(false);
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.bmp) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.bmp";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Bitmap selectedImage = new Bitmap(openFileDialog.FileName);
                // Formats outside these four are redrawn at the same size into a new 24bpp bitmap,
                // and the loaded bitmap is disposed.
                if (selectedImage.PixelFormat != PixelFormat.Format24bppRgb
                    && selectedImage.PixelFormat != PixelFormat.Format32bppArgb
                    && selectedImage.PixelFormat != PixelFormat.Format32bppRgb
                    && selectedImage.PixelFormat != PixelFormat.Canonical)
                {
                    Bitmap tempBitmap = new Bitmap(selectedImage.Width, selectedImage.Height, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(tempBitmap))
                    {
                        g.DrawImage(selectedImage, new Rectangle(0, 0, tempBitmap.Width, tempBitmap.Height));
                    }
                    selectedImage.Dispose();
                    selectedImage = tempBitmap;
                }

                // The item text is the file name, and its first character becomes the class label
                // in training. For example, "A_1.png" goes into class 'A'.
                ListViewItem item = new ListViewItem(Path.GetFileName(openFileDialog.FileName));
                item.Tag = selectedImage;
                myListView_images.Items.Add(item);
                // Selecting the first added item fires SelectedIndexChanged, so the preview shows
                // it right away.
                if (myListView_images.Items.Count == 1)
                    myListView_images.Items[0].Selected = true;

                // A new training image makes the current network stale, so the form goes back to
                // the untrained state and the test list is emptied.
                switchSomeComponents(false);
                myListView_test.Items.Clear();
            }
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            switchSomeComponents(false);
            // Each bitmap is disposed before the lists are cleared, because the lists' Tags are
            // the only references to them.
            foreach (ListViewItem item in myListView_images.Items)
                ((Bitmap)item.Tag).Dispose();
            foreach (ListViewItem item in myListView_test.Items)
                ((Bitmap)item.Tag).Dispose();
            testBitmap?.Dispose();
            testBitmap = null;
            myListView_images.Clear();
            myListView_test.Clear();
            myListView_result.Clear();
            interpolatedBox_image.Image = null;
            interpolatedBox_test.Image = null;
        }

        private void myListView_images_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myListView_images.SelectedIndices.Count <= 0)
                return;
            // The preview shows the list's own bitmap, so that bitmap must not be disposed while
            // it is displayed.
            interpolatedBox_image.Image = (Bitmap)myListView_images.SelectedItems[0].Tag;
        }

        private void button_teach_Click(object sender, EventArgs e)
        {
            // Maps each class character to the pixel arrays of all its training images.
            Dictionary<char, List<int[]>> teachingMaterial = new Dictionary<char, List<int[]>>();

            if (myListView_images.Items.Count <= 0)
                return;

            // This first pass creates every key, so the indexer in the second pass never meets a
            // missing class.
            foreach (ListViewItem item in myListView_images.Items)
            {
                char c = item.Text[0];
                if (teachingMaterial.ContainsKey(c) == false)
                    teachingMaterial.Add(c, new List<int[]>());
            }

            foreach (ListViewItem item in myListView_images.Items)
            {
                int[] arr;
                // The pixel array is cached in the Bitmap's Tag, so training again does not
                // convert the same image twice.
                if (((Bitmap)item.Tag).Tag == null)
                {
                    arr = ImageOperations.GetInputImageFromBitmap((Bitmap)item.Tag);
                    ((Bitmap)item.Tag).Tag = arr;
                }
                else
                    arr = (int[])((Bitmap)item.Tag).Tag;

                teachingMaterial[item.Text[0]].Add(arr);
            }

            // Commas are turned into dots before parsing with the invariant culture. This way the
            // default "1,2" reads as 1.2 in any locale.
            bool isAlfaSpeedParseResult = Double.TryParse(textBox_alfaSpeed.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double alfaSpeed);
            if (isAlfaSpeedParseResult == false)
            {
                System.Windows.Forms.MessageBox.Show("Wrong alfa speed!");
                return;
            }

            bool isBetaSpeedParseResult = Double.TryParse(textBox_betaSpeed.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double betaSpeed);
            if (isBetaSpeedParseResult == false)
            {
                System.Windows.Forms.MessageBox.Show("Wrong beta speed!");
                return;
            }

            bool isMaxErrorParseResult = Double.TryParse(textBox_maxError.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double maxError);
            if (isMaxErrorParseResult == false)
            {
                System.Windows.Forms.MessageBox.Show("Wrong max error!");
                return;
            }

            // Training runs synchronously on the UI thread, and the disabled button blocks further
            // clicks until it finishes.
            button_teach.Enabled = false;
            // The field holds a percentage. For example, "5" becomes 0.05 before it is passed to
            // the network.
            maxError /= 100.0;
            // The shown code treats the network as trained once the constructor returns, and reads
            // iterationCount from it afterwards.
            perceptron = new MultilayerPerceptron(teachingMaterial, alfaSpeed, betaSpeed, maxError);
            isTeach = true;


            label_teach.Text = "Нейронная сеть" + Environment.NewLine + "обучена";
            label_iterationCount.Text = "Количество итераций: " + perceptron.iterationCount;

            // When no test images were loaded, the training items are cloned into the test list so
            // they can be tested directly.
            if (myListView_test.Items.Count <= 0)
            {
                foreach (ListViewItem item in myListView_images.Items)
                {
                    myListView_test.Items.Add((ListViewItem)item.Clone());
                }
            }

            switchSomeComponents(true);
            button_teach.Enabled = true;
        }

        private void myListView_test_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myListView_test.SelectedIndices.Count <= 0)
                return;
            // Selecting a test item makes its bitmap the recognition input and clears results left
            // from an earlier image.
            testBitmap = (Bitmap)myListView_test.SelectedItems[0].Tag;
            interpolatedBox_test.Image = testBitmap;
            myListView_result.Clear();
        }

        private void button_ApplyNoise_Click(object sender, EventArgs e)
        {
            if (myListView_test.SelectedIndices.Count <= 0)
                return;

            Bitmap test = (Bitmap)myListView_test.SelectedItems[0].Tag;
            if (test == null)
                return;

            // This is the clean pixel array of the selected item, which is computed once and
            // cached in its Tag.
            int[] arr = (int[])test.Tag;

            if (arr == null)
            {
                arr = ImageOperations.GetInputImageFromBitmap(test);
                test.Tag = arr;
            }

            // Noise is always applied to the item's clean array, not to the current testBitmap, so
            // repeated clicks do not stack noise. The level is a percent from the spinner, which
            // defaults to 10.
            int[] noisedImage = ImageOperations.ApplyNoiseOnImage(arr, (int)numericUpDown_noise.Value);
            // The guard keeps the selected item's own bitmap from being disposed; only a noised
            // bitmap that this form created is released.
            if (testBitmap != test)
                testBitmap?.Dispose();
            testBitmap = ImageOperations.GetBitmapFromImage(noisedImage, test.Width, test.Height);
            // Storing the noised array lets recognition use it directly instead of converting the
            // bitmap back to pixels.
            testBitmap.Tag = noisedImage;

            interpolatedBox_test.Image = testBitmap;
        }

        private void button_recognize_Click(object sender, EventArgs e)
        {
            if (perceptron == null || testBitmap == null)
                return;

            // The Tag holds either the noised array or the item's cached clean array; if neither
            // exists yet, it is built here.
            int[] arr = (int[])testBitmap.Tag;

            if (arr == null)
            {
                arr = ImageOperations.GetInputImageFromBitmap(testBitmap);
                testBitmap.Tag = arr;
            }

            // The result maps each class character to a value that is shown multiplied by 100. For
            // example, 0.8734 is listed as "A - 87.34%".
            Dictionary<char, double> dict = perceptron.ClassifyImage(arr);

            myListView_result.Clear();
            // Because the comparison is strict and starts from 0, the first class in iteration
            // order wins a tie, and that item is colored blue.
            double maximum = 0.0;
            ListViewItem maximalItem = null;
            foreach (KeyValuePair<char, double> pair in dict)
            {
                double percentage = pair.Value * 100.0;
                ListViewItem item = new ListViewItem(pair.Key + " - " + String.Format("{0:0.00}", percentage) + "%");
                myListView_result.Items.Add(item);
                if (percentage > maximum)
                {
                    maximum = percentage;
                    maximalItem = item;
                }
            }
            maximalItem.ForeColor = Color.Blue;
        }

        private void switchSomeComponents(bool isEnabled)
        {
            // The enabled flag toggles the noise group and the result panel together. The
            // untrained branch also blanks the iteration count.
            groupBox_noise.Enabled = isEnabled;
            tableLayoutPanel_result.Enabled = isEnabled;

            if (isEnabled)
            {
                label_teach.Text = "Нейронная сеть" + Environment.NewLine + "обучена";
                label_teach.ForeColor = Color.Blue;
            }
            else
            {
                label_teach.Text = "Нейронная сеть"+Environment.NewLine+"не обучена";
                label_teach.ForeColor = Color.Red;
                label_iterationCount.Text = "";
            }
        }

        private void button_addTest_Click(object sender, EventArgs e)
        {
            // This works like button_add_Click, but the image goes into the test list and the
            // trained state is left unchanged.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.bmp) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.bmp";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Bitmap selectedImage = new Bitmap(openFileDialog.FileName);
                if (selectedImage.PixelFormat != PixelFormat.Format24bppRgb
                    && selectedImage.PixelFormat != PixelFormat.Format32bppArgb
                    && selectedImage.PixelFormat != PixelFormat.Format32bppRgb
                    && selectedImage.PixelFormat != PixelFormat.Canonical)
                {
                    Bitmap tempBitmap = new Bitmap(selectedImage.Width, selectedImage.Height, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(tempBitmap))
                    {
                        g.DrawImage(selectedImage, new Rectangle(0, 0, tempBitmap.Width, tempBitmap.Height));
                    }
                    selectedImage.Dispose();
                    selectedImage = tempBitmap;
                }

                ListViewItem item = new ListViewItem(Path.GetFileName(openFileDialog.FileName));
                item.Tag = selectedImage;
                myListView_test.Items.Add(item);
                if (myListView_test.Items.Count == 1)
                    myListView_test.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Releases the designer component container before the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3x2 grid. The top row holds the training list, its preview, and the training
        /// settings; the bottom row holds the test list, the test preview, and the results. The
        /// first column is a fixed 225 pixels, and the other two share the remaining width equally.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.interpolatedBox_image = new InterpolatedBox();
            this.interpolatedBox_test = new InterpolatedBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_iterationCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_maxError = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_betaSpeed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_alfaSpeed = new System.Windows.Forms.TextBox();
            this.label_teach = new System.Windows.Forms.Label();
            this.button_teach = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.myListView_images = new lab3.MyListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_add = new System.Windows.Forms.Button();
            this.button_clear = new System.Windows.Forms.Button();
            this.groupBox_noise = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_noise = new System.Windows.Forms.TableLayoutPanel();
            this.myListView_test = new lab3.MyListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_addTest = new System.Windows.Forms.Button();
            this.button_ApplyNoise = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_noise = new System.Windows.Forms.NumericUpDown();
            this.groupBox_result = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_result = new System.Windows.Forms.TableLayoutPanel();
            this.myListView_result = new lab3.MyListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_recognize = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interpolatedBox_image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interpolatedBox_test)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_noise.SuspendLayout();
            this.tableLayoutPanel_noise.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_noise)).BeginInit();
            this.groupBox_result.SuspendLayout();
            this.tableLayoutPanel_result.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.interpolatedBox_image, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.interpolatedBox_test, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_noise, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_result, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(770, 463);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // interpolatedBox_image
            // 
            this.interpolatedBox_image.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.interpolatedBox_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interpolatedBox_image.Interpolation = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.interpolatedBox_image.Location = new System.Drawing.Point(228, 3);
            this.interpolatedBox_image.Name = "interpolatedBox_image";
            this.interpolatedBox_image.Size = new System.Drawing.Size(266, 225);
            this.interpolatedBox_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.interpolatedBox_image.TabIndex = 1;
            this.interpolatedBox_image.TabStop = false;
            // 
            // interpolatedBox_test
            // 
            this.interpolatedBox_test.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.interpolatedBox_test.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interpolatedBox_test.Interpolation = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.interpolatedBox_test.Location = new System.Drawing.Point(228, 234);
            this.interpolatedBox_test.Name = "interpolatedBox_test";
            this.interpolatedBox_test.Size = new System.Drawing.Size(266, 226);
            this.interpolatedBox_test.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.interpolatedBox_test.TabIndex = 2;
            this.interpolatedBox_test.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_iterationCount);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.textBox_maxError);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.textBox_betaSpeed);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.textBox_alfaSpeed);
            this.panel3.Controls.Add(this.label_teach);
            this.panel3.Controls.Add(this.button_teach);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(500, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(267, 225);
            this.panel3.TabIndex = 7;
            // 
            // label_iterationCount
            // 
            this.label_iterationCount.AutoSize = true;
            this.label_iterationCount.Location = new System.Drawing.Point(14, 170);
            this.label_iterationCount.Name = "label_iterationCount";
            this.label_iterationCount.Size = new System.Drawing.Size(86, 13);
            this.label_iterationCount.TabIndex = 15;
            this.label_iterationCount.Text = "<iteration count>";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(139, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Максимальная ошибка, %";
            // 
            // textBox_maxError
            // 
            this.textBox_maxError.Location = new System.Drawing.Point(157, 73);
            this.textBox_maxError.Name = "textBox_maxError";
            this.textBox_maxError.Size = new System.Drawing.Size(33, 20);
            this.textBox_maxError.TabIndex = 15;
            this.textBox_maxError.Text = "5";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(182, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Скорость обучения скрытого слоя";
            // 
            // textBox_betaSpeed
            // 
            this.textBox_betaSpeed.Location = new System.Drawing.Point(206, 48);
            this.textBox_betaSpeed.Name = "textBox_betaSpeed";
            this.textBox_betaSpeed.Size = new System.Drawing.Size(33, 20);
            this.textBox_betaSpeed.TabIndex = 13;
            this.textBox_betaSpeed.Text = "0,9";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Скорость обучения выходного слоя";
            // 
            // textBox_alfaSpeed
            // 
            this.textBox_alfaSpeed.Location = new System.Drawing.Point(206, 22);
            this.textBox_alfaSpeed.Name = "textBox_alfaSpeed";
            this.textBox_alfaSpeed.Size = new System.Drawing.Size(33, 20);
            this.textBox_alfaSpeed.TabIndex = 11;
            this.textBox_alfaSpeed.Text = "1,2";
            // 
            // label_teach
            // 
            this.label_teach.AutoSize = true;
            this.label_teach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_teach.Location = new System.Drawing.Point(122, 127);
            this.label_teach.Name = "label_teach";
            this.label_teach.Size = new System.Drawing.Size(130, 16);
            this.label_teach.TabIndex = 10;
            this.label_teach.Text = "<teach message>";
            // 
            // button_teach
            // 
            this.button_teach.Location = new System.Drawing.Point(15, 124);
            this.button_teach.Name = "button_teach";
            this.button_teach.Size = new System.Drawing.Size(75, 23);
            this.button_teach.TabIndex = 9;
            this.button_teach.Text = "Обучить НС";
            this.button_teach.UseVisualStyleBackColor = true;
            this.button_teach.Click += new System.EventHandler(this.button_teach_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 225);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Обучающая выборка";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.myListView_images, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(213, 206);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // myListView_images
            // 
            this.myListView_images.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListView_images.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.myListView_images.HideSelection = false;
            this.myListView_images.Location = new System.Drawing.Point(3, 3);
            this.myListView_images.Name = "myListView_images";
            this.myListView_images.Size = new System.Drawing.Size(207, 160);
            this.myListView_images.TabIndex = 3;
            this.myListView_images.UseCompatibleStateImageBehavior = false;
            this.myListView_images.View = System.Windows.Forms.View.List;
            this.myListView_images.SelectedIndexChanged += new System.EventHandler(this.myListView_images_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_add);
            this.panel1.Controls.Add(this.button_clear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 169);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(207, 34);
            this.panel1.TabIndex = 18;
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(4, 3);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(98, 25);
            this.button_add.TabIndex = 1;
            this.button_add.Text = "Добавить образ";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(108, 4);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(78, 24);
            this.button_clear.TabIndex = 2;
            this.button_clear.Text = "Очистить";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // groupBox_noise
            // 
            this.groupBox_noise.Controls.Add(this.tableLayoutPanel_noise);
            this.groupBox_noise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_noise.Location = new System.Drawing.Point(3, 234);
            this.groupBox_noise.Name = "groupBox_noise";
            this.groupBox_noise.Size = new System.Drawing.Size(219, 226);
            this.groupBox_noise.TabIndex = 22;
            this.groupBox_noise.TabStop = false;
            this.groupBox_noise.Text = "Тестовая выборка";
            // 
            // tableLayoutPanel_noise
            // 
            this.tableLayoutPanel_noise.ColumnCount = 1;
            this.tableLayoutPanel_noise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_noise.Controls.Add(this.myListView_test, 0, 0);
            this.tableLayoutPanel_noise.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel_noise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_noise.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_noise.Name = "tableLayoutPanel_noise";
            this.tableLayoutPanel_noise.RowCount = 2;
            this.tableLayoutPanel_noise.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_noise.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_noise.Size = new System.Drawing.Size(213, 207);
            this.tableLayoutPanel_noise.TabIndex = 19;
            // 
            // myListView_test
            // 
            this.myListView_test.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListView_test.HideSelection = false;
            this.myListView_test.Location = new System.Drawing.Point(3, 3);
            this.myListView_test.Name = "myListView_test";
            this.myListView_test.Size = new System.Drawing.Size(207, 111);
            this.myListView_test.TabIndex = 4;
            this.myListView_test.UseCompatibleStateImageBehavior = false;
            this.myListView_test.View = System.Windows.Forms.View.List;
            this.myListView_test.SelectedIndexChanged += new System.EventHandler(this.myListView_test_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_addTest);
            this.panel4.Controls.Add(this.button_ApplyNoise);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.numericUpDown_noise);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 120);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(207, 84);
            this.panel4.TabIndex = 18;
            // 
            // button_addTest
            // 
            this.button_addTest.Location = new System.Drawing.Point(4, 5);
            this.button_addTest.Name = "button_addTest";
            this.button_addTest.Size = new System.Drawing.Size(98, 25);
            this.button_addTest.TabIndex = 3;
            this.button_addTest.Text = "Добавить образ";
            this.button_addTest.UseVisualStyleBackColor = true;
            this.button_addTest.Click += new System.EventHandler(this.button_addTest_Click);
            // 
            // button_ApplyNoise
            // 
            this.button_ApplyNoise.Location = new System.Drawing.Point(52, 59);
            this.button_ApplyNoise.Name = "button_ApplyNoise";
            this.button_ApplyNoise.Size = new System.Drawing.Size(100, 22);
            this.button_ApplyNoise.TabIndex = 14;
            this.button_ApplyNoise.Text = "Применить шум";
            this.button_ApplyNoise.UseVisualStyleBackColor = true;
            this.button_ApplyNoise.Click += new System.EventHandler(this.button_ApplyNoise_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Уровень шума, %";
            // 
            // numericUpDown_noise
            // 
            this.numericUpDown_noise.Location = new System.Drawing.Point(158, 39);
            this.numericUpDown_noise.Name = "numericUpDown_noise";
            this.numericUpDown_noise.Size = new System.Drawing.Size(41, 20);
            this.numericUpDown_noise.TabIndex = 12;
            this.numericUpDown_noise.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox_result
            // 
            this.groupBox_result.Controls.Add(this.tableLayoutPanel_result);
            this.groupBox_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_result.Location = new System.Drawing.Point(500, 234);
            this.groupBox_result.Name = "groupBox_result";
            this.groupBox_result.Size = new System.Drawing.Size(267, 226);
            this.groupBox_result.TabIndex = 23;
            this.groupBox_result.TabStop = false;
            this.groupBox_result.Text = "Подобие";
            // 
            // tableLayoutPanel_result
            // 
            this.tableLayoutPanel_result.ColumnCount = 1;
            this.tableLayoutPanel_result.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_result.Controls.Add(this.myListView_result, 0, 0);
            this.tableLayoutPanel_result.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_result.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_result.Name = "tableLayoutPanel_result";
            this.tableLayoutPanel_result.RowCount = 2;
            this.tableLayoutPanel_result.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_result.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_result.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_result.Size = new System.Drawing.Size(261, 207);
            this.tableLayoutPanel_result.TabIndex = 20;
            // 
            // myListView_result
            // 
            this.myListView_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListView_result.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.myListView_result.HideSelection = false;
            this.myListView_result.Location = new System.Drawing.Point(3, 3);
            this.myListView_result.Name = "myListView_result";
            this.myListView_result.Size = new System.Drawing.Size(255, 161);
            this.myListView_result.TabIndex = 5;
            this.myListView_result.UseCompatibleStateImageBehavior = false;
            this.myListView_result.View = System.Windows.Forms.View.List;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_recognize);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 170);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 34);
            this.panel2.TabIndex = 18;
            // 
            // button_recognize
            // 
            this.button_recognize.Location = new System.Drawing.Point(3, 8);
            this.button_recognize.Name = "button_recognize";
            this.button_recognize.Size = new System.Drawing.Size(100, 23);
            this.button_recognize.TabIndex = 2;
            this.button_recognize.Text = "Распознать";
            this.button_recognize.UseVisualStyleBackColor = true;
            this.button_recognize.Click += new System.EventHandler(this.button_recognize_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 463);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form1";
            this.Text = "ЛР3. Многослойный перцептрон ///";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interpolatedBox_image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interpolatedBox_test)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_noise.ResumeLayout(false);
            this.tableLayoutPanel_noise.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_noise)).EndInit();
            this.groupBox_result.ResumeLayout(false);
            this.tableLayoutPanel_result.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
