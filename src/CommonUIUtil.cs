/*
 * Moves a WinForms control into a separate floating window and back, and reshapes the
 * SplitContainer or docked container it came from so the vacated area collapses and later reopens
 * at the control's size. FloatOutControl records the control's parent, shows a frmUIContainer
 * owned by the control's form, collapses the old space through ResizeOnFloatOutControl and tells
 * an IFloatingControl it is floating. When that window closes, CurUIContainer_FormClosing puts the
 * control back into the owner recorded on the form, reopens the space with ResizeOnFloatInControl
 * using the size the control had while floating, and clears the floating flag.
 * GetDataTableFromGrid stands apart and recovers the DataTable behind a DataGridView's data
 * source.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.CommonUI
{
    public class CommonUIUtil
    {
        /// <summary>
        /// 根据DataGridView的DataSource属性来获取DataTable对象
        /// </summary>
        /// <param name="dg">The dg.</param>
        /// <returns>DataTable</returns>
        public static DataTable GetDataTableFromGrid(DataGridView dg)
        {
            // Both the exact type name and the direct base type's full name are compared, so a
            // class derived straight from DataSet, DataTable, DataView or DataViewManager (such as
            // a typed DataSet) is recognized, but one derived two levels down matches neither.
            // DataSource must not be null, since GetType is called on it.
            string ClassName = dg.DataSource.GetType().ToString();
            string BaseName = dg.DataSource.GetType().BaseType.FullName;
            DataTable dt = null;
            DataSet ds = null;

            // For a DataSet only the first table of the set is returned.
            if (ClassName == "System.Data.DataSet" ||
                BaseName == "System.Data.DataSet")
            {
                ds = (DataSet)dg.DataSource;
                dt = ds.Tables[0];
            }
            else if (ClassName == "System.Data.DataViewManager" ||
                BaseName == "System.Data.DataViewManager")
            {
                // A DataViewManager is resolved through the DataSet it manages, again taking its
                // first table.
                DataViewManager mgr = (DataViewManager)dg.DataSource;
                ds = mgr.DataSet;
                dt = ds.Tables[0];
            }
            else if (ClassName == "System.Data.DataTable" ||
                BaseName == "System.Data.DataTable")
            {
                dt = (DataTable)dg.DataSource;
            }
            else if (ClassName == "System.Data.DataView" ||
                BaseName == "System.Data.DataView")
            {
                // For a DataView the underlying table is returned, so the view's filter and sort
                // are not reflected in the result.
                dt = ((DataView)dg.DataSource).Table;
            }
            else
                dt = null;

            // Any other kind of source, such as a BindingSource or a list, gives null.
            return dt;
        }

        /// <summary>
        /// 将指定的控件从父容器中移出，至一个独立的窗体上显示
        /// </summary>
        /// <param name="FloatingControl">将移出的控件</param>
        public static void FloatOutControl(Control FloatingControl)
        {
            try
            {
                // The form and parent are captured before the container form is built, so the
                // original owner is recorded whatever frmUIContainer does with the control; the
                // closing handler later reads the owner back from the form.
                Form TopLevelForm = FloatingControl.FindForm();
                Control OwnerControl = FloatingControl.Parent;

                frmUIContainer CurUIContainer = new frmUIContainer(FloatingControl);
                // Every floating window gets this same static handler, which undoes the steps of
                // this method when the window closes.
                CurUIContainer.FormClosing += new FormClosingEventHandler(CurUIContainer_FormClosing);
                // Passing the control's form makes the floating window an owned, non-modal form of
                // it, so it stays in front of that form.
                CurUIContainer.Show(TopLevelForm);

                //重定向后，FloatingControl的父容器原SplitContainer，根据FlotingControl在SplitContainer中的方位，
                //重新调整其样式（将样式调整为由ChildControl独占窗体的方式）
                ResizeOnFloatOutControl(OwnerControl, FloatingControl);

                //如果当前控件实现了IFloatingControl接口，则将该控件的状态设置为处于浮动状态
                if (FloatingControl is IFloatingControl)
                {
                    // Only controls implementing IFloatingControl are told of the change; others
                    // are moved without notice.
                    IFloatingControl iCurControl = (IFloatingControl)FloatingControl;
                    iCurControl.ChangeFloating(true);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 当frmUIContainer关闭时，触发的操作
        /// </summary>
        /// <param name="sender">数据来源</param>
        /// <param name="e">相关数据</param>
        private static void CurUIContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The sender is cast with as, so a closing event from any other kind of form
                // returns without action.
                frmUIContainer CurUIForm = sender as frmUIContainer;
                if (CurUIForm == null)
                    return;

                Control OwnerControl = CurUIForm.OwnerControl;
                Control FloatingControl = CurUIForm.FloatingControl;
                // The size is read before the control is re-added, because layout in the owner can
                // change it; this floating size decides how much room is reopened.
                Size ControlSize = FloatingControl.Size;

                //将浮动的控件转移回去
                CurUIForm.OwnerControl.Controls.Add(CurUIForm.FloatingControl);

                //re-size操作
                ResizeOnFloatInControl(OwnerControl, FloatingControl, ControlSize);

                //如果当前控件实现了IFloatingControl接口，则将该控件的状态设置为非浮动状态
                if (FloatingControl is IFloatingControl)
                {
                    IFloatingControl iCurControl = (IFloatingControl)FloatingControl;
                    iCurControl.ChangeFloating(false);
                }

                // The form is disposed only after the control has been added back to its owner, so
                // disposing the form does not dispose the control along with its children.
                CurUIForm.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 当某控件被移出其所在的容器后，调整容器的尺寸（根据该控件的原始样式，将该控件所在的容器隐藏）
        /// </summary>
        /// <param name="OwnerControl">控件的父控件</param>
        /// <param name="FloatingControl">该控件</param>
        public static bool ResizeOnFloatOutControl(Control OwnerControl, Control FloatingControl)
        {
            try
            {
                // Case one, an owner that fills its parent. If that parent is a SplitterPanel, the
                // SplitContainer is moved to collapse it: for a Vertical container (panels side by
                // side) the distance becomes the full width when the owner sits in Panel2 and 0 in
                // Panel1; a Horizontal container does the same with height. A null OwnerControl
                // fails at the Dock check and returns false.
                if (OwnerControl.Dock == DockStyle.Fill && OwnerControl.Parent != null)
                {
                    if (OwnerControl.Parent is SplitterPanel)
                    {
                        // A SplitterPanel's parent is its SplitContainer, so the grandparent of
                        // the owner is cast directly.
                        SplitContainer scCurSplitContainer = (SplitContainer)OwnerControl.Parent.Parent;
                        if (scCurSplitContainer.Orientation == Orientation.Vertical)
                        {
                            if (OwnerControl.Parent == scCurSplitContainer.Panel2)
                                scCurSplitContainer.SplitterDistance = scCurSplitContainer.Width;
                            else
                                scCurSplitContainer.SplitterDistance = 0;
                        }
                        else
                        {
                            if (OwnerControl.Parent == scCurSplitContainer.Panel2)
                                scCurSplitContainer.SplitterDistance = scCurSplitContainer.Height;
                            else
                                scCurSplitContainer.SplitterDistance = 0;
                        }
                    }
                    else if (OwnerControl.Width > OwnerControl.Height)
                    {
                        // A filled owner outside a split is collapsed along its shorter side
                        // together with its parent: a 400×150 owner is wider than tall, so both
                        // heights become 0; a 150×400 owner would get widths of 0.
                        OwnerControl.Height = 0;
                        OwnerControl.Parent.Height = 0;
                    }
                    else
                    {
                        OwnerControl.Width = 0;
                        OwnerControl.Parent.Width = 0;
                    }
                }
                else if (OwnerControl != null && OwnerControl is SplitterPanel)
                {
                    // Case two, the owner is itself a SplitterPanel, so its direct parent is the
                    // SplitContainer and the same Panel2/Panel1 rule applies. Any owner matching
                    // neither case is left untouched and the method still returns true.
                    SplitContainer scCurSplitContainer = (SplitContainer)OwnerControl.Parent;
                    if (scCurSplitContainer.Orientation == Orientation.Vertical)
                    {
                        if (OwnerControl == scCurSplitContainer.Panel2)
                            scCurSplitContainer.SplitterDistance = scCurSplitContainer.Width;
                        else
                            scCurSplitContainer.SplitterDistance = 0;
                    }
                    else
                    {
                        if (OwnerControl == scCurSplitContainer.Panel2)
                            scCurSplitContainer.SplitterDistance = scCurSplitContainer.Height;
                        else
                            scCurSplitContainer.SplitterDistance = 0;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception from a cast or a SplitterDistance setter ends here and is reported
                // as false.
                return false;
            }
        }

        /// <summary>
        /// 当某控件被移回其所在的容器后，调整容器的尺寸（根据该控件的尺寸，恢复该控件所在的容器）
        /// </summary>
        /// <param name="OwnerControl">控件的父控件</param>
        /// <param name="FloatingControl">该控件</param>
        public static bool ResizeOnFloatInControl(Control OwnerControl, Control FloatingControl, Size ControlNewSize)
        {
            try
            {
                // Mirrors the two cases of ResizeOnFloatOutControl, but reopens the collapsed side
                // to fit ControlNewSize instead of a fixed edge value.
                if (OwnerControl.Dock == DockStyle.Fill && OwnerControl.Parent != null)
                {
                    if (OwnerControl.Parent is SplitterPanel)
                    {
                        SplitContainer scCurSplitContainer = (SplitContainer)OwnerControl.Parent.Parent;
                        if (scCurSplitContainer.Orientation == Orientation.Horizontal)
                        {
                            // The distance adds the control's height to the vertical margins and
                            // paddings of every layer from the SplitContainer down to the control.
                            // Example: margins of 3+3 on the container, owner and control, no
                            // paddings, height 200 give 218; in Panel1 that is the splitter
                            // distance, and in Panel2 of a 600-high container it becomes 600 − 218
                            // = 382, measuring from the bottom edge.
                            int intDistance = scCurSplitContainer.Margin.Vertical +
                                              OwnerControl.Parent.Padding.Vertical + OwnerControl.Parent.Margin.Vertical +
                                              OwnerControl.Padding.Vertical + OwnerControl.Margin.Vertical +
                                              FloatingControl.Padding.Vertical + FloatingControl.Margin.Vertical +
                                              ControlNewSize.Height;

                            if (OwnerControl.Parent == scCurSplitContainer.Panel2)
                                scCurSplitContainer.SplitterDistance = scCurSplitContainer.Height - intDistance;
                            else
                                scCurSplitContainer.SplitterDistance = intDistance;
                        }
                        else
                        {
                            // Counterpart for a Vertical container: horizontal margins and
                            // paddings plus the control's width, with a Panel2 owner measured from
                            // the right edge.
                            int intDistance = scCurSplitContainer.Margin.Horizontal +
                                              OwnerControl.Parent.Padding.Horizontal + OwnerControl.Parent.Margin.Horizontal +
                                              OwnerControl.Padding.Horizontal + OwnerControl.Margin.Horizontal +
                                              FloatingControl.Padding.Horizontal + FloatingControl.Margin.Horizontal +
                                              ControlNewSize.Width;

                            if (OwnerControl.Parent == scCurSplitContainer.Panel2)
                                scCurSplitContainer.SplitterDistance = scCurSplitContainer.Width - intDistance;
                            else
                                scCurSplitContainer.SplitterDistance = intDistance;
                        }
                    }
                    else
                        OwnerControl.Size = ControlNewSize;
                }
                else if (OwnerControl.Parent is SplitContainer)
                {
                    // Here the owner is a panel of the SplitContainer itself, so one layer fewer
                    // is summed than in the branch above.
                    SplitContainer scCurSplitContainer = (SplitContainer)OwnerControl.Parent;
                    if (scCurSplitContainer.Orientation == Orientation.Horizontal)
                    {
                        int intDistance = scCurSplitContainer.Margin.Vertical +
                                          OwnerControl.Padding.Vertical + OwnerControl.Margin.Vertical +
                                          FloatingControl.Padding.Vertical + FloatingControl.Margin.Vertical +
                                          ControlNewSize.Height;

                        if (OwnerControl == scCurSplitContainer.Panel2)
                            scCurSplitContainer.SplitterDistance = scCurSplitContainer.Height - intDistance;
                        else
                            scCurSplitContainer.SplitterDistance = intDistance;
                    }
                    else
                    {
                        int intDistance = scCurSplitContainer.Margin.Horizontal +
                                          OwnerControl.Padding.Horizontal + OwnerControl.Margin.Horizontal +
                                          FloatingControl.Padding.Horizontal + FloatingControl.Margin.Horizontal +
                                          ControlNewSize.Width;

                        if (OwnerControl == scCurSplitContainer.Panel2)
                            scCurSplitContainer.SplitterDistance = scCurSplitContainer.Width - intDistance;
                        else
                            scCurSplitContainer.SplitterDistance = intDistance;
                    }
                }

                // Owners that match neither case are not resized, and true is still returned.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a SplitterDistance setter, is reported as false.
                return false;
            }
        }
    }
}
