/*
 * Preset grid: columns are added explicitly, rows can't be added, deleted or resized by users, and
 * selection is one full row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeZo
{
   public class CUGrid : DataGridView
    {
       public CUGrid()
       {
           InitializeComponent();
       }
       //设置表格的样式  蓝灰色
       void InitializeComponent()
       {
           DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
           DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
           ((ISupportInitialize)this).BeginInit();
           SuspendLayout();

           //默认显示风格

           AllowUserToAddRows = false;
           AllowUserToDeleteRows = false;
           AllowUserToResizeColumns = false;
           AllowUserToResizeRows = false;
           AutoGenerateColumns = false;
           BackgroundColor = System.Drawing.Color.White;

           headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
           headerCellStyle.BackColor = SystemColors.Control;
           headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
           headerCellStyle.ForeColor = SystemColors.WindowText;
           headerCellStyle.WrapMode = DataGridViewTriState.True;
           ColumnHeadersDefaultCellStyle = headerCellStyle;
           //一般样式
           cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
           cellStyle.BackColor = SystemColors.Window;
           cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
           cellStyle.ForeColor = SystemColors.ControlText;
           cellStyle.SelectionBackColor = Color.FromArgb(202, 232, 244);
           cellStyle.SelectionForeColor = SystemColors.Highlight;
           cellStyle.WrapMode = DataGridViewTriState.False;
           DefaultCellStyle = cellStyle;

           Dock = DockStyle.Fill;

           MultiSelect = false;
           RowHeadersVisible = false;

           RowTemplate.Height = 23;
           SelectionMode = DataGridViewSelectionMode.FullRowSelect;

           ((ISupportInitialize)this).EndInit();
           ResumeLayout(false);
       }
    }
}
