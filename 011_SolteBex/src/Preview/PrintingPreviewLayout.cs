/*
 * Shows the jobs of one of two scroll-job lists as a column of scaled picture boxes stacked top to
 * bottom in a panel. The user can select boxes and change their alignment, margin or presence, and
 * finished boxes are shaded with a hatch as printing progresses. UpdateDoubleScrollPreview stores
 * the two lists and the chosen index, then DrawImg rebuilds every box from the preview files on
 * disk, while ChangeImgParam only resizes and moves the existing boxes after a size, alignment or
 * margin change. Both first force each job's margin to leave a gap of stripe offset plus stripe
 * width on the side that the stripe position and the other list's state pick, and they drop jobs
 * that cannot fit. Each box's child index in the panel equals its job's index in the list, and its
 * Tag holds a bool selection flag that the select, align, delete and margin handlers all depend
 * on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using PrinterStubC.Common;
using SolteBex.JobListView;
using SolteBex.GradientControls;
using EpsonControlLibrary;

namespace SolteBex.Preview
{
    /// <summary>
    /// 打印下划线条状预览区域
    /// </summary>
    public partial class PrintingPreviewLayout : UserControl
    {
        #region 字段
        /// <summary>
        /// 打印机状态变化接口
        /// </summary>
        IPrinterChange m_iPrinterChange;

        /// <summary>
        /// Length unit from the preferences; the margin text box shows and accepts values in this
        /// unit, and typed values are converted with ToInchLength before being stored on the jobs.
        /// </summary>
        private UILengthUnit unit;
        #endregion

        /// <summary>
        /// 临时用于缩放的条状编辑任务列表
        /// </summary>
        DoubleScrollJob DoubleScrollJob;
        /// <summary>
        /// The entry of DoubleScrollJob.ScrollJobList chosen by Index; every drawing, selection and
        /// margin method reads and edits the jobs of this list directly.
        /// </summary>
        ScrollJob ScrollJob;
        /// <summary>
        /// Which entry of DoubleScrollJob.ScrollJobList is shown; DrawImg and ChangeImgParam only
        /// act for 0 and 1, and each checks whether the other entry has any jobs.
        /// </summary>
        int Index;
        /// <summary>
        /// Last progress shown, from 0 to 100; once it reaches 100, UpdatePercentage ignores
        /// further calls until OnPrintingStart sets it back to 0.
        /// </summary>
        float cur_percent;
        /// <summary>
        /// Builds the designer controls only; the panel stays empty until UpdateDoubleScrollPreview
        /// supplies a list.
        /// </summary>
        public PrintingPreviewLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置打印机状态变化接口,
        /// </summary>
        /// <param name="ic">打印机状态变化接口</param>
        public void SetPrinterChange(IPrinterChange ic)
        {
            // DrawImg and ChangeImgParam read the stripe setting through this interface, so it
            // must be set before UpdateDoubleScrollPreview is called.
            m_iPrinterChange = ic;
        }

        /// <summary>
        /// Applies a new unit preference: the tooltip shows the unit suffix and the text box is
        /// emptied, so no number in the old unit stays on screen; the TextChanged call this raises
        /// returns at once on the empty text.
        /// </summary>
        public void OnPreferenceChange(UIPreference up)
        {
            unit = up.Unit;
            toolStripTextBox_margin.ToolTipText = ResString.GetUnitSuffixDispName(unit);
            toolStripTextBox_margin.Text=string.Empty;
        }

        /// <summary>
        /// 更新双方机头的条状预览效果
        /// </summary>
        /// <param name="doubleScrollJob">所有机头的条状任务列表</param>
        /// <param name="index">需要更新预览的机头索引</param>
        public void UpdateDoubleScrollPreview(DoubleScrollJob doubleScrollJob, int index)
        {
            // Both lists are kept because DrawImg and ChangeImgParam check whether the other entry
            // is empty when choosing margin limits.
            DoubleScrollJob = doubleScrollJob;
            Index = index;
            // Index must be a valid position in ScrollJobList; DrawImg then rebuilds every box for
            // this list and may remove jobs that are too wide or whose preview file is missing.
            ScrollJob = DoubleScrollJob.ScrollJobList[Index];
            DrawImg();
        }

        /// <summary>
        /// Resets the progress so UpdatePercentage, which stops once it has reached 100, shades
        /// boxes again for the new run.
        /// </summary>
        public void OnPrintingStart()
        {
            cur_percent = 0;
        }
        /// <summary>
        /// 改变下划线图形预览上的斜线遮罩效果
        /// </summary>
        /// <param name="percent">当前进度【0，100】</param>
        public void UpdatePercentage(float percent, string info)
        {
            // With no jobs there are no boxes to shade, so only the info text is cleared.
            if (ScrollJob.JobList.Count > 0)
            {
                // After 100 has been reached, later calls do nothing at all, not even update the
                // info text, until OnPrintingStart resets the value.
                if (cur_percent == 100)
                {
                    return;
                }
                // Values above 100 are capped so the shaded height never goes past the bottom box.
                if (percent > 100)
                {
                    percent = 100;
                }
                cur_percent = percent;
                // Refresh redraws the control and its boxes at once, which wipes hatching drawn by
                // an earlier call before the new amount is drawn.
                this.Refresh();

                this.m_LabelPrintingJobInfo.Text = info;
                //获取最底下的Img
                PictureBox bottomImg = (PictureBox)this.panel_img.Controls[panel_img.Controls.Count - 1];
                //高度
                int highest = (bottomImg.Location.Y + bottomImg.Height) * (int)cur_percent / 100;
                // highest is the finished height in panel pixels: the bottom edge of the last
                // child box, which DrawImg places lowest, times the whole-number part of the
                // percentage over 100; a bottom edge at 500 and 40.7 percent give 500 * 40 / 100 =
                // 200.
                int lower = 0;
                // Boxes are visited in child order, which matches job order and so runs top to
                // bottom; each box whose bottom edge is at or above highest is hatched in full,
                // and the first box that crosses it is hatched only partly and ends the loop.
                foreach (PictureBox img in panel_img.Controls)
                {
                    lower = img.Location.Y + img.Height;
                    if (highest >= lower)
                    {
                        // The hatch is drawn straight onto the box's surface rather than in
                        // box_Paint, so any later repaint of that box, such as after a selection
                        // click, removes it until the next progress call.
                        Graphics graphics = img.CreateGraphics();
                        Rectangle rect = new Rectangle(0, 0, img.ClientRectangle.Width, img.ClientRectangle.Height);
                        HatchBrush myBrush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Purple, Color.FromArgb(32, Color.White));
                        graphics.FillRectangle(myBrush, rect);
                    }
                    else
                    {
                        Graphics graphics = img.CreateGraphics();
                        // Only the part above highest is hatched: with highest 200 and a box at y
                        // 130 with height 120, lower is 250 and the strip is 120 - (250 - 200) =
                        // 70 pixels tall, measured from the box's top.
                        Rectangle rect = new Rectangle(0, 0, img.ClientRectangle.Width, img.ClientRectangle.Height - (lower - highest));
                        HatchBrush myBrush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Purple, Color.FromArgb(32, Color.White));
                        graphics.FillRectangle(myBrush, rect);
                        // Boxes below the crossing box stay unshaded.
                        break;
                    }
                }
            }
            else
            {
                this.m_LabelPrintingJobInfo.Text = string.Empty;
            }
        }


        /// <summary>
        /// 激活或冻结某些功能
        /// </summary>
        /// <param name="status"></param>
        public void OnPrinterStatusChanged(JetStatusEnum status)
        {
            bool enabled = true;
            // The whole toolbar is disabled while printing or paused, so select all, select none,
            // alignment, deletion and margin edits are unavailable then; clicking a box still
            // toggles its selection. Any other status enables the toolbar again.
            if (status == JetStatusEnum.jsPrinting || status == JetStatusEnum.jsPause)
            {
                enabled = false;
            }
            toolStrip1.Enabled = enabled;
        }
        /// <summary>
        /// 根据ScrollJob的item绘制图片预览
        /// </summary>
        public void DrawImg()
        {
            // Nothing is drawn before UpdateDoubleScrollPreview has supplied a list.
            if (ScrollJob == null)
            {
                return;
            }
            // All old boxes are removed first, so each new box's child index can be set to its
            // job's index.
            panel_img.Controls.Clear();
            // fiducialWidth is panel pixels per unit of material width and scales both axes; a 400
            // pixel panel and a material width of 40 give 10 pixels per unit.
            float fiducialWidth = panel_img.Width / ScrollJob.MaterialWidth;
            // Running top position, in pixels, for the next box.
            int incremental = 0;
            // Read once per rebuild; the stripe position, offset and width decide the margin
            // limits below.
            SPrinterSetting printerSetting = m_iPrinterChange.GetAllParam().PrinterSetting;

            // Only indexes 0 and 1 are handled; for any other value the panel is left empty.
            switch (Index)
            {
                case 0:
                    {
                        // Whether the other list has no jobs; for several stripe positions the
                        // limits below depend on it.
                        bool isEmpty = this.DoubleScrollJob.ScrollJobList[1].JobList.Count == 0;
                        // max is the least gap, in the same units as MaterialWidth and JobSize,
                        // kept between a job and one material edge: stripe offset plus stripe
                        // width.
                        float max = printerSetting.sBaseSetting.sStripeSetting.fStripeOffset + printerSetting.sBaseSetting.sStripeSetting.fStripeWidth;
                        // JobList.Count is read on every pass because jobs may be removed inside
                        // the loop.
                        for (int i = 0; i < ScrollJob.JobList.Count; i++)
                        {
                            UIJob job = ScrollJob.JobList[i];
                            // Per stripe position the margin is raised or lowered so the chosen
                            // side keeps a gap of at least max. For Right alignment Margin is
                            // measured from the right edge, so MaterialWidth - JobSize.Width -
                            // Margin is then the left gap. Center alignment gets only the width
                            // check and keeps its margin as is.
                            switch (printerSetting.sBaseSetting.sStripeSetting.eStripePosition)
                            {
                                case InkStrPosEnum.isLeft:
                                    // With the stripe on the left and the other list empty, both
                                    // gaps must be at least max, so the job needs room for 2 * max
                                    // beside it.
                                    if (isEmpty)
                                    {
                                        // Example: material 40, job 30 and max 4 pass, since 40 >=
                                        // 38; a margin of 2 is raised to 4, while a margin of 8
                                        // leaves a gap of 2 on the other side and becomes 40 - 30
                                        // - 4 = 6.
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + 2 * max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                case AlignType.Right:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // A job that is too wide is reported by its file
                                            // location and removed from the list, and i is stepped
                                            // back so the job that moves into slot i is not
                                            // skipped.
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // With the other list in use, one gap of max is enough,
                                        // and both alignments keep the left gap at least max: Left
                                        // through Margin, Right through the space left beside the
                                        // job.
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    break;
                                                case AlignType.Right:
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                    }
                                    break;
                                case InkStrPosEnum.isRight:
                                    // For list 0 this rule holds whether or not the other list is
                                    // empty, and it also keeps the left gap at least max.
                                    if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                    {
                                        switch (job.Align)
                                        {
                                            case AlignType.Left:
                                                if (job.Margin < max)
                                                {
                                                    job.Margin = max;
                                                }
                                                break;
                                            case AlignType.Right:
                                                if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                {
                                                    job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                        ScrollJob.JobList.Remove(job);
                                        i--;
                                        continue;
                                    }
                                    break;
                                case InkStrPosEnum.isCenter:
                                    // With the stripe centred, list 0 is checked only when the
                                    // other list is empty, and then its right gap is kept at least
                                    // max; otherwise no width check or margin change is made.
                                    if (isEmpty)
                                    {
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                                case AlignType.Right:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                    }
                                    break;
                            }
                            string jobPath = "";
                            RotateFlipType rotateValue = RotateFlipType.RotateNoneFlipNone;
                            // Tiled or clipped jobs use their tile preview unrotated; other jobs
                            // use the normal preview, turned 180 degrees when the PreviewRotate180
                            // switch is on.
                            if (job.IsClipOrTile)
                            {
                                jobPath = PubFunc.GetFullPreviewPath(job.TilePreViewFile);
                            }
                            else
                            {
                                jobPath = PubFunc.GetFullPreviewPath(job.PreViewFile);

                                rotateValue = UIFunctionOnOff.PreviewRotate180 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.RotateNoneFlipNone;
                            }

                            // A missing preview file removes the job the same way as an oversized
                            // one.
                            if (!File.Exists(jobPath))
                            {
                                MessageBox.Show("添加失败：文件" + jobPath + "不存在！");
                                ScrollJob.JobList.Remove(job);
                                i--;
                                continue;
                            }
                            using (FileStream fs = new FileStream(jobPath, FileMode.Open, FileAccess.Read))
                            {
                                // Both sides use the same scale, so the box keeps the job's
                                // proportions; a 12 by 8 job at 10 pixels per unit gives a 120 by
                                // 80 box.
                                int width = (int)(job.JobSize.Width * fiducialWidth);
                                //使图片进行相等比例缩放
                                int height = (int)(job.JobSize.Height * fiducialWidth);
                                // A margin of 3 units becomes 30 pixels at that scale.
                                int margin = (int)(job.Margin * fiducialWidth);
                                // YInterval sets the vertical gap between boxes; 1 unit gives 10
                                // pixels.
                                int intervalHeight = (int)(ScrollJob.YInterval * fiducialWidth);
                                Bitmap src = new Bitmap(fs);
                                // The bitmap is copied and the stream-based one disposed, so the
                                // image kept in the box no longer needs the file stream that the
                                // using block closes.
                                Bitmap bm = new Bitmap(src);
                                src.Dispose();

                                // Only the in-memory copy is rotated; the file on disk is not
                                // changed.
                                bm.RotateFlip(rotateValue);
                                // Tag starts as false, meaning not selected; box_Paint, box_Click,
                                // GetSelectIndex and the select buttons all cast it to bool.
                                PictureBox box1 = new PictureBox
                                {
                                    Width = width,
                                    Height = height,
                                    Image = bm,
                                    Tag = false,
                                };
                                // Clicks toggle selection and Paint draws the selection border.
                                box1.Click += new EventHandler(box_Click);
                                box1.Paint += new PaintEventHandler(box_Paint);

                                // Left places the box Margin pixels from the left edge, Right
                                // places it Margin pixels from the right edge, and Center ignores
                                // Margin; with a 400 pixel panel, a 120 pixel box and a 30 pixel
                                // margin, x is 30, 250 and 140.
                                switch (job.Align)
                                {
                                    case AlignType.Left:
                                        box1.Location = new Point(margin, incremental);
                                        break;
                                    case AlignType.Right:
                                        box1.Location = new Point(panel_img.Width - width - margin, incremental);
                                        break;
                                    case AlignType.Center:
                                        box1.Location = new Point((panel_img.Width - width) / 2, incremental);
                                        break;
                                }
                                // Zoom fits the image inside the box without changing its aspect
                                // ratio.
                                box1.SizeMode = PictureBoxSizeMode.Zoom;
                                this.panel_img.Controls.Add(box1);
                                // Moving the new box to child index i keeps the panel's child
                                // order equal to the job order, which GetSelectIndex,
                                // UpdatePercentage and ChangeImgParam rely on.
                                this.panel_img.Controls.SetChildIndex(box1, i);
                                // The next box starts below this one plus the gap: a box 80 high
                                // with a 10 pixel gap moves the next top from 0 to 90.
                                incremental += height + intervalHeight;
                            }
                        }
                    }
                    break;
                // List 1 repeats the steps of list 0, using list 0's emptiness, but with the
                // protected side mirrored in several stripe positions.
                case 1:
                    {
                        bool isEmpty = this.DoubleScrollJob.ScrollJobList[0].JobList.Count == 0;
                        float max = printerSetting.sBaseSetting.sStripeSetting.fStripeOffset + printerSetting.sBaseSetting.sStripeSetting.fStripeWidth;
                        for (int i = 0; i < ScrollJob.JobList.Count; i++)
                        {
                            UIJob job = ScrollJob.JobList[i];
                            switch (printerSetting.sBaseSetting.sStripeSetting.eStripePosition)
                            {
                                case InkStrPosEnum.isLeft:
                                    // With the stripe on the left and list 0 empty, the same
                                    // two-sided rule as for list 0 applies.
                                    if (isEmpty)
                                    {
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + 2 * max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                case AlignType.Right:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // With the stripe on the left and list 0 in use, list 1
                                        // keeps the right gap at least max: Left through the space
                                        // beside the job, Right through Margin.
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                                case AlignType.Right:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                    }
                                    break;
                                case InkStrPosEnum.isRight:
                                    // With the stripe on the right, list 1 is checked only when
                                    // list 0 is empty, and then keeps the left gap at least max;
                                    // otherwise no check is made.
                                    if (isEmpty)
                                    {
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    break;
                                                case AlignType.Right:
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                    }
                                    break;
                                case InkStrPosEnum.isCenter:
                                    // With the stripe centred, list 1 is always checked and keeps
                                    // the right gap at least max.
                                    if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                    {
                                        switch (job.Align)
                                        {
                                            case AlignType.Left:
                                                if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                {
                                                    job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                }
                                                break;
                                            case AlignType.Right:
                                                if (job.Margin < max)
                                                {
                                                    job.Margin = max;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                        ScrollJob.JobList.Remove(job);
                                        i--;
                                        continue;
                                    }
                                    break;
                            }
                            // Loading, scaling, placing and ordering follow the same steps as for
                            // list 0.
                            string jobPath = "";
                            RotateFlipType rotateValue = RotateFlipType.RotateNoneFlipNone;
                            if (job.IsClipOrTile)
                            {
                                jobPath = PubFunc.GetFullPreviewPath(job.TilePreViewFile);
                            }
                            else
                            {
                                jobPath = PubFunc.GetFullPreviewPath(job.PreViewFile);

                                rotateValue = UIFunctionOnOff.PreviewRotate180 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.RotateNoneFlipNone;
                            }

                            if (!File.Exists(jobPath))
                            {
                                MessageBox.Show("添加失败：文件" + jobPath + "不存在！");
                                ScrollJob.JobList.Remove(job);
                                i--;
                                continue;
                            }
                            using (FileStream fs = new FileStream(jobPath, FileMode.Open, FileAccess.Read))
                            {
                                int width = (int)(job.JobSize.Width * fiducialWidth);
                                //使图片进行相等比例缩放
                                int height = (int)(job.JobSize.Height * fiducialWidth);
                                int margin = (int)(job.Margin * fiducialWidth);
                                int intervalHeight = (int)(ScrollJob.YInterval * fiducialWidth);
                                Bitmap src = new Bitmap(fs);
                                Bitmap bm = new Bitmap(src);
                                src.Dispose();

                                bm.RotateFlip(rotateValue);
                                PictureBox box1 = new PictureBox
                                {
                                    Width = width,
                                    Height = height,
                                    Image = bm,
                                    Tag = false,
                                };
                                box1.Click += new EventHandler(box_Click);
                                box1.Paint += new PaintEventHandler(box_Paint);


                                switch (job.Align)
                                {
                                    case AlignType.Left:
                                        box1.Location = new Point(margin, incremental);
                                        break;
                                    case AlignType.Right:
                                        box1.Location = new Point(panel_img.Width - width - margin, incremental);
                                        break;
                                    case AlignType.Center:
                                        box1.Location = new Point((panel_img.Width - width) / 2, incremental);
                                        break;
                                }
                                box1.SizeMode = PictureBoxSizeMode.Zoom;
                                this.panel_img.Controls.Add(box1);
                                this.panel_img.Controls.SetChildIndex(box1, i);
                                incremental += height + intervalHeight;
                            }
                        }
                    }
                    break;
            }

        }


        /// <summary>
        /// 重新计算条状预览图像的大小和位置(当条状数据图像大小改变时)
        /// </summary>
        public void ChangeImgParam()
        {
            // Any exception during the recalculation is shown in a message box instead of reaching
            // the caller, such as the resize event.
            try
            {
                if (ScrollJob == null)
                {
                    return;
                }
                // Recomputed from the current panel width, so a resize rescales every box.
                float fiducialWidth = panel_img.Width / ScrollJob.MaterialWidth;
                // AutoScrollPosition is zero or negative when the panel is scrolled; adding it
                // keeps each box at the same place in the scrolled content.
                int left = panel_img.AutoScrollPosition.X;
                int incremental = panel_img.AutoScrollPosition.Y;
                // Job count before the margin limits run; if any job is removed below, DrawImg
                // rebuilds the boxes at the end.
                int jobCount = ScrollJob.JobList.Count;
                SPrinterSetting printerSetting = m_iPrinterChange.GetAllParam().PrinterSetting;

                // The same limits per list and stripe position as in DrawImg are applied again,
                // because a new alignment or margin may break them.
                switch (Index)
                {
                    case 0:
                        {
                            bool isEmpty = this.DoubleScrollJob.ScrollJobList[1].JobList.Count == 0;
                            float max = printerSetting.sBaseSetting.sStripeSetting.fStripeOffset + printerSetting.sBaseSetting.sStripeSetting.fStripeWidth;
                            // Bounded by both counts so no missing box is indexed; box i is taken
                            // to belong to job i.
                            for (int i = 0; i < ScrollJob.JobList.Count && i < panel_img.Controls.Count; i++)
                            {
                                UIJob job = ScrollJob.JobList[i];
                                switch (printerSetting.sBaseSetting.sStripeSetting.eStripePosition)
                                {
                                    case InkStrPosEnum.isLeft:
                                        if (isEmpty)
                                        {
                                            if (ScrollJob.MaterialWidth >= job.JobSize.Width + 2 * max)
                                            {
                                                switch (job.Align)
                                                {
                                                    case AlignType.Left:
                                                    case AlignType.Right:
                                                        if (job.Margin < max)
                                                        {
                                                            job.Margin = max;
                                                        }
                                                        if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                        {
                                                            job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // After a removal, box i and job i no longer match
                                                // for the rest of this pass; the DrawImg call at the
                                                // end rebuilds them from the list.
                                                MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                                ScrollJob.JobList.Remove(job);
                                                i--;
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                            {
                                                switch (job.Align)
                                                {
                                                    case AlignType.Left:
                                                        if (job.Margin < max)
                                                        {
                                                            job.Margin = max;
                                                        }
                                                        break;
                                                    case AlignType.Right:
                                                        if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                        {
                                                            job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                                ScrollJob.JobList.Remove(job);
                                                i--;
                                                continue;
                                            }
                                        }
                                        break;
                                    case InkStrPosEnum.isRight:
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    break;
                                                case AlignType.Right:
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                        break;
                                    case InkStrPosEnum.isCenter:
                                        if (isEmpty)
                                        {
                                            if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                            {
                                                switch (job.Align)
                                                {
                                                    case AlignType.Left:
                                                        if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                        {
                                                            job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                        }
                                                        break;
                                                    case AlignType.Right:
                                                        if (job.Margin < max)
                                                        {
                                                            job.Margin = max;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                                ScrollJob.JobList.Remove(job);
                                                i--;
                                                continue;
                                            }
                                        }
                                        break;
                                }


                                // Sizes and positions use the same arithmetic as DrawImg plus the
                                // scroll offsets; the images are not reloaded.
                                int width = (int)(job.JobSize.Width * fiducialWidth);
                                //使图片进行相等比例缩放
                                int height = (int)(job.JobSize.Height * fiducialWidth);
                                int margin = (int)(job.Margin * fiducialWidth);
                                int intervalHeight = (int)(ScrollJob.YInterval * fiducialWidth);

                                // The existing box is resized and moved in place, keeping its Tag,
                                // so selections survive the recalculation.
                                PictureBox box1 = (PictureBox)this.panel_img.Controls[i];
                                box1.Width = width;
                                box1.Height = height;
                                switch (job.Align)
                                {
                                    case AlignType.Left:
                                        box1.Location = new Point(margin + left, incremental);
                                        break;
                                    case AlignType.Right:
                                        box1.Location = new Point(panel_img.Width - width - margin + left, incremental);
                                        break;
                                    case AlignType.Center:
                                        box1.Location = new Point((panel_img.Width - width) / 2 + left, incremental);
                                        break;
                                }

                                incremental += height + intervalHeight;
                            }
                        }
                        break;
                    // List 1 uses the mirrored limits described in DrawImg.
                    case 1:
                        {
                            bool isEmpty = this.DoubleScrollJob.ScrollJobList[0].JobList.Count == 0;
                            float max = printerSetting.sBaseSetting.sStripeSetting.fStripeOffset + printerSetting.sBaseSetting.sStripeSetting.fStripeWidth;
                            for (int i = 0; i < ScrollJob.JobList.Count && i < panel_img.Controls.Count; i++)
                            {
                                UIJob job = ScrollJob.JobList[i];
                                switch (printerSetting.sBaseSetting.sStripeSetting.eStripePosition)
                                {
                                    case InkStrPosEnum.isLeft:
                                        if (isEmpty)
                                        {
                                            if (ScrollJob.MaterialWidth >= job.JobSize.Width + 2 * max)
                                            {
                                                switch (job.Align)
                                                {
                                                    case AlignType.Left:
                                                    case AlignType.Right:
                                                        if (job.Margin < max)
                                                        {
                                                            job.Margin = max;
                                                        }
                                                        if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                        {
                                                            job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                                ScrollJob.JobList.Remove(job);
                                                i--;
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                            {
                                                switch (job.Align)
                                                {
                                                    case AlignType.Left:
                                                        if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                        {
                                                            job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                        }
                                                        break;
                                                    case AlignType.Right:
                                                        if (job.Margin < max)
                                                        {
                                                            job.Margin = max;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                                ScrollJob.JobList.Remove(job);
                                                i--;
                                                continue;
                                            }
                                        }
                                        break;
                                    case InkStrPosEnum.isRight:
                                        if (isEmpty)
                                        {
                                            if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                            {
                                                switch (job.Align)
                                                {
                                                    case AlignType.Left:
                                                        if (job.Margin < max)
                                                        {
                                                            job.Margin = max;
                                                        }
                                                        break;
                                                    case AlignType.Right:
                                                        if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                        {
                                                            job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                                ScrollJob.JobList.Remove(job);
                                                i--;
                                                continue;
                                            }
                                        }
                                        break;
                                    case InkStrPosEnum.isCenter:
                                        if (ScrollJob.MaterialWidth >= job.JobSize.Width + max)
                                        {
                                            switch (job.Align)
                                            {
                                                case AlignType.Left:
                                                    if (ScrollJob.MaterialWidth - job.JobSize.Width - job.Margin < max)
                                                    {
                                                        job.Margin = ScrollJob.MaterialWidth - job.JobSize.Width - max;
                                                    }
                                                    break;
                                                case AlignType.Right:
                                                    if (job.Margin < max)
                                                    {
                                                        job.Margin = max;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("添加失败：文件" + job.FileLocation + "超宽！");
                                            ScrollJob.JobList.Remove(job);
                                            i--;
                                            continue;
                                        }
                                        break;
                                }

                                int width = (int)(job.JobSize.Width * fiducialWidth);
                                //使图片进行相等比例缩放
                                int height = (int)(job.JobSize.Height * fiducialWidth);
                                int margin = (int)(job.Margin * fiducialWidth);
                                int intervalHeight = (int)(ScrollJob.YInterval * fiducialWidth);

                                PictureBox box1 = (PictureBox)this.panel_img.Controls[i];
                                box1.Width = width;
                                box1.Height = height;
                                switch (job.Align)
                                {
                                    case AlignType.Left:
                                        box1.Location = new Point(margin + left, incremental);
                                        break;
                                    case AlignType.Right:
                                        box1.Location = new Point(panel_img.Width - width - margin + left, incremental);
                                        break;
                                    case AlignType.Center:
                                        box1.Location = new Point((panel_img.Width - width) / 2 + left, incremental);
                                        break;
                                }
                                incremental += height + intervalHeight;

                            }
                        }
                        break;
                }
                // Fewer jobs than at the start means at least one was removed, so the boxes are
                // rebuilt to match the list again.
                if (ScrollJob.JobList.Count < jobCount)
                {
                    DrawImg();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Draws a 3 pixel red border round a selected box; an unselected box gets border width 0.
        /// </summary>
        private void box_Paint(object sender, PaintEventArgs e)
        {
            PictureBox box = sender as PictureBox;
            int box_width = 0;
            // Tag must already hold a bool, as DrawImg sets it.
            if ((bool)box.Tag)
            {
                box_width = 3;
            }
            ControlPaint.DrawBorder(e.Graphics, box.ClientRectangle, Color.Red, box_width, ButtonBorderStyle.Solid, Color.Red, box_width, ButtonBorderStyle.Solid, Color.Red, box_width, ButtonBorderStyle.Solid, Color.Red, box_width, ButtonBorderStyle.Solid);
        }


        /// <summary>
        /// Toggles the clicked box's selection, repaints it, then shows the margin in the text box
        /// when exactly one box is selected.
        /// </summary>
        private void box_Click(object sender, EventArgs e)
        {
            PictureBox box = sender as PictureBox;
            box.Tag = !(bool)box.Tag;
            // Invalidate followed by Update repaints the box straight away rather than at the next
            // idle paint.
            box.Invalidate();
            box.Update();

            // The TextChanged handler is detached while code sets the text, so showing a margin
            // does not write it back to the selected jobs; it is attached again at the end.
            this.toolStripTextBox_margin.TextChanged -= new EventHandler(toolStripTextBox_margin_TextChanged);
            List<int> indexList = GetSelectIndex();
            // Only a single selection shows a value; zero or several selected boxes leave the text
            // box blank.
            if (indexList.Count == 1)
            {
                // The stored margin is converted to the display unit and shown with two decimals,
                // so 1.5 in a unit that needs no conversion shows as 1.50.
                toolStripTextBox_margin.Text = UIPreference.ToDisplayLength(unit, ScrollJob.JobList[indexList[0]].Margin).ToString("f2");
            }
            else
            {
                toolStripTextBox_margin.Text =string.Empty;
            }
            this.toolStripTextBox_margin.TextChanged += new EventHandler(toolStripTextBox_margin_TextChanged);

        }

        private void toolStripButton_alignleft_Click(object sender, EventArgs e)
        {
            Align(AlignType.Left);
        }

        private void toolStripButton_aligncenter_Click(object sender, EventArgs e)
        {
            Align(AlignType.Center);
        }

        private void toolStripButton_alignright_Click(object sender, EventArgs e)
        {
            Align(AlignType.Right);
        }

        /// <summary>
        /// Sets the alignment of every selected job and resets its margin: 0 for Left and Right,
        /// half the spare width for Center, so material 40 and job 30 give 5. ChangeImgParam then
        /// reapplies the stripe limits, so a 0 margin may be raised to max, and moves the boxes.
        /// </summary>
        private void Align(AlignType align)
        {
            List<int> indexList = GetSelectIndex();
            // With nothing selected nothing changes.
            if (indexList.Count <= 0)
            {
                return;
            }
            foreach (int i in indexList)
            {
                ScrollJob.JobList[i].Align = align;
                switch (align)
                {
                    case AlignType.Left:
                        ScrollJob.JobList[i].Margin = 0;
                        break;
                    case AlignType.Right:
                        ScrollJob.JobList[i].Margin = 0;
                        break;
                    case AlignType.Center:
                        ScrollJob.JobList[i].Margin = (ScrollJob.MaterialWidth - ScrollJob.JobList[i].JobSize.Width) / 2;
                        break;
                }
            }
            ChangeImgParam();

            // Clearing the text box raises TextChanged, which returns at once on empty text, so
            // the margins just set are not overwritten.
            toolStripTextBox_margin.Text = string.Empty;
        }

        /// <summary>
        /// Asks for confirmation, then removes every selected job and rebuilds the boxes.
        /// </summary>
        private void toolStripButton_delete_Click(object sender, EventArgs e)
        {
            List<int> indexList = GetSelectIndex();
            if (indexList.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show(ResString.GetEnumDisplayName(typeof(Confirm), Confirm.DeleteJobWhenSelectMaterial), ResString.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // GetSelectIndex returns ascending indexes, so removal runs from the end; removing
                // [1, 3] as 3 then 1 keeps index 1 pointing at the same job.
                for (int i = indexList.Count - 1; i >= 0; i--)
                {
                    ScrollJob.JobList.RemoveAt(indexList[i]);
                }
                // Rebuilding renumbers the boxes so child index and job index match again; every
                // new box starts unselected.
                DrawImg();
            }
        }

        /// <summary>
        /// Returns, in ascending order, the child indexes of the selected boxes, which are also
        /// their jobs' indexes because DrawImg sets each box's child index to its job's index.
        /// </summary>
        private List<int> GetSelectIndex()
        {
            List<int> indexList = new List<int>();
            foreach (PictureBox box in this.panel_img.Controls)
            {
                if ((bool)box.Tag)
                {
                    indexList.Add(this.panel_img.Controls.IndexOf(box));
                }
            }
            return indexList;
        }

        /// <summary>
        /// Lets through only digits, one decimal point and backspace; every other key is swallowed
        /// by setting Handled.
        /// </summary>
        private void toolStripTextBox_margin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A second point is blocked here; the later return for '.' leaves Handled already set
            // to true.
            if (e.KeyChar == '.' && ((ToolStripTextBox)sender).Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                return;
            }
            // Character 8 is backspace.
            if (e.KeyChar == (char)8)//退格键
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Applies a typed margin to every selected job once the text parses as a number, then
        /// moves the boxes through ChangeImgParam.
        /// </summary>
        private void toolStripTextBox_margin_TextChanged(object sender, EventArgs e)
        {
            string strText = ((ToolStripTextBox)sender).Text;
            // Empty text, which several methods set on purpose, is ignored.
            if (string.IsNullOrEmpty(strText))
            {
                return;
            }
            float value;
            // Text that does not parse as a float is ignored until typing makes it valid.
            if (!float.TryParse(strText, out value))
            {
                return;
            }
            // The typed value is in the display unit and is converted with ToInchLength before
            // comparing and storing.
            value = UIPreference.ToInchLength(unit, value);
            List<int> indexList = GetSelectIndex();
            if (indexList.Count <= 0)
            {
                return;
            }
            // If any selected job plus this margin is wider than the material, no job is changed;
            // material 40 and a 30 wide job reject any margin above 10.
            bool haveOver = false;
            foreach (int index in indexList)
            {
                if (ScrollJob.MaterialWidth < ScrollJob.JobList[index].JobSize.Width + value)
                {
                    haveOver = true;
                }
            }
            if (haveOver)
            {
                MessageBox.Show(ResString.GetResString("WidthError"));
                // The text box is reset to the single job's margin or cleared; setting Text raises
                // TextChanged again with that text.
                if (indexList.Count == 1)
                {
                    toolStripTextBox_margin.Text = UIPreference.ToDisplayLength(unit, ScrollJob.JobList[indexList[0]].Margin).ToString("f2");
                }
                else
                {
                    toolStripTextBox_margin.Text = string.Empty;
                }
                return;
            }

            // Whether margins are written depends on the first selected job's alignment: if it is
            // Center, no selected job gets the new margin.
            foreach (int index in indexList)
            {
                if (ScrollJob.JobList[indexList[0]].Align != AlignType.Center)
                {
                    ScrollJob.JobList[index].Margin = value;
                }
            }
            // ChangeImgParam then brings the new margins within the stripe limits and moves the
            // boxes.
            ChangeImgParam();
        }

        /// <summary>
        /// A resize rescales and repositions the boxes without reloading images.
        /// </summary>
        private void PrintingPreviewLayout_SizeChanged(object sender, EventArgs e)
        {
            ChangeImgParam();
        }

        /// <summary>
        /// Marks every box selected and repaints each at once; the margin text box is not updated.
        /// </summary>
        private void toolStripButton_selectall_Click(object sender, EventArgs e)
        {
            foreach (PictureBox box in panel_img.Controls)
            {
                box.Tag = true;
                box.Invalidate();
                box.Update();
            }
        }

        /// <summary>
        /// Clears every selection and repaints each box; as with select all, the margin text box
        /// keeps its text.
        /// </summary>
        private void toolStripButton_selectno_Click(object sender, EventArgs e)
        {
            foreach (PictureBox box in panel_img.Controls)
            {
                box.Tag = false;
                box.Invalidate();
                box.Update();
            }
        }





    }
}
