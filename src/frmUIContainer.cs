/*
 * Hosts one control in a small tool window. The public constructor records the control, copies its
 * Text into the caption and remembers its current parent. On Load, the window is sized to the
 * control, the control is moved into it, and the window is placed against its Owner's bottom edge.
 * FloatingControl reads back whatever control now sits first in the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.CommonUI 
{
    public class frmUIContainer : Form 
    {
        protected override void Dispose(bool disposing)
            {
                if(disposing && components!=null){ components.Dispose(); }
                base.Dispose(disposing);
            }

        #region 当前窗体控件定制
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// StartPosition is Manual so that the Location set during Load is kept instead of a
        /// system-chosen position.
        /// </summary>
        private void InitializeComponent() 
            {
                this.SuspendLayout();
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.AutoSize = true;
                this.ClientSize = new System.Drawing.Size(410, 159);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmUIContainer";
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Text = "浮动控件容器";
                this.Load += new System.EventHandler(this.frmUIContainer_Load);
                this.ResumeLayout(false);
            }
        #endregion
        
        #region 变量定义
        private Control m_OwnerControl = null;
        private Control m_FloatingControl = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Designer-only path: leaves the floating control null, and Load then shows an empty
        /// window.
        /// </summary>
        protected frmUIContainer()
        {
            this.InitializeComponent();
        }
        public frmUIContainer(Control FloatingControl)
            : this()
        {
            // A null control leaves the window as the protected constructor builds it: empty, with
            // the designer caption.
            if (null != FloatingControl)
            {
                this.m_FloatingControl = FloatingControl;
                this.Text = FloatingControl.Text;
                // The parent is captured here because adding the control to this form in Load
                // changes its Parent.
                this.m_OwnerControl = FloatingControl.Parent;
            }
        }
        #endregion

        #region 当前浮动控件
        public Control FloatingControl
        {
            get
            {
                // Before Load, or when there is no floating control, the window holds no controls
                // and this returns null.
                if (this.Controls.Count > 0) { return this.Controls[0]; }
                return null;
            }
        }
        #endregion

        #region 父控件
        public Control OwnerControl
        {
            get { return this.m_OwnerControl; }
        }
        #endregion

        #region 窗体载入时
        private void frmUIContainer_Load(object sender, EventArgs e)
        {
            // The difference between the outer bounds height and the size height is added to the
            // control's height below, so the client area becomes the control's size plus that
            // amount.
            int HeightOfCaptionBars = this.Bounds.Height - this.Size.Height;
            if (null != this.m_FloatingControl)
            {
                System.Drawing.Size s = this.m_FloatingControl.Size;
                s.Height += HeightOfCaptionBars;
                this.ClientSize = s;
                this.Controls.Add(m_FloatingControl);
            }

            //将浮动框显示在触发控件的上面
            if (null != this.Owner )
            {                
                Point p = this.Owner.Location;
                // The window's left edge is matched to its Owner's and their bottom edges are
                // aligned. Example: an Owner at (100, 200) with height 500 and a window 159 high
                // gives Y = 541.
                p.Y = p.Y + this.Owner.Height - this.Height;
                this.Location = p;
            }
        }
        #endregion
    }
}
