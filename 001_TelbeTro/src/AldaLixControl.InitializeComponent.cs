/*
 * Lays out a chart whose toolbar is bound to it, two image buttons with click handlers and three
 * checkboxes in one group box, and defines a holder for one variable's box-plot statistics.
 */
namespace TelbeTro
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Xceed.Chart.Utilities;
	using Xceed.Chart.Core;
	using Xceed.Chart.Standard;

	public partial class AldaLixControl : UserControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AldaLixControl));
			this.chartControl = new Xceed.Chart.ChartControl();
			this.nChartToolbarControl1 = new Xceed.Chart.ChartToolbarControl();
			this.groupBox_Charts = new System.Windows.Forms.GroupBox();
			this.button_Legend = new System.Windows.Forms.Button();
			this.button_Label = new System.Windows.Forms.Button();
			this.checkBox_ArrangeByColumn = new System.Windows.Forms.CheckBox();
			this.checkBox_ShowLegend = new System.Windows.Forms.CheckBox();
			this.checkBox_ShowValue = new System.Windows.Forms.CheckBox();
			this.groupBox_Charts.SuspendLayout();
			this.SuspendLayout();
			// 
			// chartControl
			// 
			this.chartControl.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.chartControl.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.chartControl.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.chartControl.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("chartControl.Background")));
			this.chartControl.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("chartControl.Charts")));
			this.chartControl.InteractivityOperations = ((Xceed.Chart.Standard.InteractivityOperationsCollection)(resources.GetObject("chartControl.InteractivityOperations")));
			this.chartControl.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("chartControl.Labels")));
			this.chartControl.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("chartControl.Legends")));
			this.chartControl.Location = new System.Drawing.Point(5, 53);
			this.chartControl.Margin = new System.Windows.Forms.Padding(4);
			this.chartControl.Name = "chartControl";
			this.chartControl.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("chartControl.Settings")));
			this.chartControl.Size = new System.Drawing.Size(728, 338);
			this.chartControl.TabIndex = 0;
			this.chartControl.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("chartControl.Watermarks")));
			// 
			// nChartToolbarControl1
			// 
			this.nChartToolbarControl1.ButtonsConfig = null;
			this.nChartToolbarControl1.ButtonSize = new System.Drawing.Size(20, 20);
			this.nChartToolbarControl1.ChartControl = this.chartControl;
			this.nChartToolbarControl1.ChartSizeStep = 5F;
			this.nChartToolbarControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.nChartToolbarControl1.DropDownArrows = true;
			this.nChartToolbarControl1.ElevationStep = 10F;
			this.nChartToolbarControl1.Location = new System.Drawing.Point(4, 19);
			this.nChartToolbarControl1.Margin = new System.Windows.Forms.Padding(4);
			this.nChartToolbarControl1.Name = "nChartToolbarControl1";
			this.nChartToolbarControl1.OffsetStep = 5F;
			this.nChartToolbarControl1.RotationStep = 10F;
			this.nChartToolbarControl1.ShowToolTips = true;
			this.nChartToolbarControl1.Size = new System.Drawing.Size(729, 26);
			this.nChartToolbarControl1.TabIndex = 12;
			this.nChartToolbarControl1.ZoomStep = 5F;
			// 
			// groupBox_Charts
			// 
			this.groupBox_Charts.Controls.Add(this.button_Legend);
			this.groupBox_Charts.Controls.Add(this.button_Label);
			this.groupBox_Charts.Controls.Add(this.checkBox_ArrangeByColumn);
			this.groupBox_Charts.Controls.Add(this.checkBox_ShowLegend);
			this.groupBox_Charts.Controls.Add(this.checkBox_ShowValue);
			this.groupBox_Charts.Controls.Add(this.nChartToolbarControl1);
			this.groupBox_Charts.Controls.Add(this.chartControl);
			this.groupBox_Charts.Location = new System.Drawing.Point(0, -7);
			this.groupBox_Charts.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox_Charts.Name = "groupBox_Charts";
			this.groupBox_Charts.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox_Charts.Size = new System.Drawing.Size(737, 395);
			this.groupBox_Charts.TabIndex = 1;
			this.groupBox_Charts.TabStop = false;
			// 
			// button_Legend
			// 
			this.button_Legend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button_Legend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Legend.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.button_Legend.Image = ((System.Drawing.Image)(resources.GetObject("button_Legend.Image")));
			this.button_Legend.Location = new System.Drawing.Point(692, 23);
			this.button_Legend.Margin = new System.Windows.Forms.Padding(4);
			this.button_Legend.Name = "button_Legend";
			this.button_Legend.Size = new System.Drawing.Size(40, 27);
			this.button_Legend.TabIndex = 14;
			this.button_Legend.UseVisualStyleBackColor = true;
			this.button_Legend.Click += new System.EventHandler(this.button_Legend_Click);
			// 
			// button_Label
			// 
			this.button_Label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Label.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.button_Label.Image = ((System.Drawing.Image)(resources.GetObject("button_Label.Image")));
			this.button_Label.Location = new System.Drawing.Point(647, 25);
			this.button_Label.Margin = new System.Windows.Forms.Padding(4);
			this.button_Label.Name = "button_Label";
			this.button_Label.Size = new System.Drawing.Size(40, 27);
			this.button_Label.TabIndex = 13;
			this.button_Label.UseVisualStyleBackColor = true;
			this.button_Label.Click += new System.EventHandler(this.button_Label_Click);
			// 
			// checkBox_ArrangeByColumn
			// 
			this.checkBox_ArrangeByColumn.AutoSize = true;
			this.checkBox_ArrangeByColumn.Location = new System.Drawing.Point(8, 430);
			this.checkBox_ArrangeByColumn.Margin = new System.Windows.Forms.Padding(4);
			this.checkBox_ArrangeByColumn.Name = "checkBox_ArrangeByColumn";
			this.checkBox_ArrangeByColumn.Size = new System.Drawing.Size(159, 21);
			this.checkBox_ArrangeByColumn.TabIndex = 3;
			this.checkBox_ArrangeByColumn.Text = "Arranged by Column";
			this.checkBox_ArrangeByColumn.UseVisualStyleBackColor = true;
			// 
			// checkBox_ShowLegend
			// 
			this.checkBox_ShowLegend.AutoSize = true;
			this.checkBox_ShowLegend.Location = new System.Drawing.Point(296, 430);
			this.checkBox_ShowLegend.Margin = new System.Windows.Forms.Padding(4);
			this.checkBox_ShowLegend.Name = "checkBox_ShowLegend";
			this.checkBox_ShowLegend.Size = new System.Drawing.Size(116, 21);
			this.checkBox_ShowLegend.TabIndex = 2;
			this.checkBox_ShowLegend.Text = "Show Legend";
			this.checkBox_ShowLegend.UseVisualStyleBackColor = true;
			// 
			// checkBox_ShowValue
			// 
			this.checkBox_ShowValue.AutoSize = true;
			this.checkBox_ShowValue.Location = new System.Drawing.Point(545, 430);
			this.checkBox_ShowValue.Margin = new System.Windows.Forms.Padding(4);
			this.checkBox_ShowValue.Name = "checkBox_ShowValue";
			this.checkBox_ShowValue.Size = new System.Drawing.Size(104, 21);
			this.checkBox_ShowValue.TabIndex = 1;
			this.checkBox_ShowValue.Text = "Show Value";
			this.checkBox_ShowValue.UseVisualStyleBackColor = true;
			// 
			// AldaLixControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox_Charts);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "AldaLixControl";
			this.Size = new System.Drawing.Size(772, 466);
			this.groupBox_Charts.ResumeLayout(false);
			this.groupBox_Charts.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
	
	/// <summary>
	/// Nothing here keeps Count equal to Data's length or the five summary values in order.
	/// </summary>
	public class BoxWhiskerVariable
	{
		public int Count;
		public double[] Data;
		public double Min;
		public double Q1;
		public double Median;
		public double Q3;
		public double Max;
		public string Name;
	}
}
