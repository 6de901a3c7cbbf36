/*
 * Shows a borderless, topmost wait dialog with a spinner, a message and an optional elapsed-time
 * label, run as the calling thread's own message loop by ShowWithMessage. On load it starts a
 * stopwatch; when elapsed time is shown, a 100 ms timer refreshes the label. CloseForm may be
 * called from any thread: before the window handle exists it only records closePending under
 * closeLock, and OnHandleCreated later queues the close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

internal class WaitDialog : Form
{
	private IContainer components;

	private MetroLabel messageLabel;

	private MetroLabel elapsedLabel;

	internal PictureBox Spinner;

	private Timer elapsedTimer;

	private delegate void InvokeAction();

	private bool showElapsed;

	private string message = "";

	private Stopwatch stopwatch;

	private readonly object closeLock = new object();

	private bool closePending;

	public WaitDialog()
	{
		InitializeComponent();
	}

	public DialogResult ShowWithMessage(string text, bool showElapsedTime)
	{
		// Both fields are stored before Application.Run because WaitDialog_Load reads them when
		// the form first loads.
		message = text;
		showElapsed = showElapsedTime;
		// Blocks until the dialog is disposed through CloseForm or closing. It runs as the message loop
		// of the calling (progress) thread rather than modally, so it disables no window of another thread.
		Application.Run(this);
		return DialogResult;
	}

	private void WaitDialog_Load(object sender, EventArgs e)
	{
		stopwatch = new Stopwatch();
		stopwatch.Start();
		messageLabel.Text = message;
		string elapsedText;
		if (!showElapsed)
		{
			elapsedText = "";
		}
		else
		{
			string format = LocalizationHelper.TranslateKey(Module.fy<string>(2993631372u), Module.fz<string>(3208162387u));
			string[] values = new string[2];
			values[0] = Module.fy<string>(4194090416u);
			values[1] = Module.fw<string>(1106052643u);
			elapsedText = LocalizationHelper.FormatPlaceholders(format, values);
		}
		elapsedLabel.Text = elapsedText;
		if (showElapsed)
		{
			StartElapsedTimer();
			PositionElapsedLabel();
		}
	}

	private void StartElapsedTimer()
	{
		elapsedTimer.Stop();
		elapsedTimer.Interval = 100;
		elapsedTimer.Start();
	}

	private void ElapsedTimer_Tick(object sender, EventArgs e)
	{
		string format = LocalizationHelper.TranslateKey(Module.fw<string>(1629524223u), Module.fz<string>(3208162387u));
		string[] values = new string[2];
		// Total minutes are floored while Seconds is the 0–59 component, so 125 s shows as 2 and
		// 5.
		values[0] = Math.Floor(stopwatch.Elapsed.TotalMinutes).ToString();
		values[1] = stopwatch.Elapsed.Seconds.ToString();
		elapsedLabel.Text = LocalizationHelper.FormatPlaceholders(format, values);
	}

	private void PositionElapsedLabel()
	{
		// The elapsed label sits 10 px right of the message, and the form widens to keep a 10 px
		// margin: a label ending at 440 makes the width 450.
		elapsedLabel.Left = messageLabel.Right + 10;
		if (Width < elapsedLabel.Right + 10)
		{
			Width = elapsedLabel.Right + 10;
		}
	}

	public void CloseForm()
	{
		lock (closeLock)
		{
			// The lock pairs with OnHandleCreated, so a close requested just before the handle
			// appears is either handled there or proceeds here, never lost.
			if (!IsHandleCreated && !IsDisposed)
			{
				closePending = true;
				return;
			}
		}
		if (InvokeRequired)
		{
			Invoke(new InvokeAction(CloseWhenReady));
			return;
		}
		if (!IsDisposed)
		{
			Dispose();
		}
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		lock (closeLock)
		{
			if (closePending)
			{
				closePending = false;
				// BeginInvoke queues the close to run after handle creation completes rather than
				// inside it.
				BeginInvoke(new InvokeAction(CloseForm));
			}
		}
	}

	private void CloseWhenReady()
	{
		do
		{
		}
		while (!IsHandleCreated);
		if (!IsDisposed)
		{
			Dispose();
		}
	}

	private void WaitDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (!IsDisposed)
		{
			Dispose(true);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitDialog));
		messageLabel = new MetroLabel();
		elapsedLabel = new MetroLabel();
		Spinner = new PictureBox();
		elapsedTimer = new Timer(components);
		((ISupportInitialize)Spinner).BeginInit();
		SuspendLayout();
		messageLabel.AutoSize = true;
		messageLabel.BackColor = Color.Transparent;
		messageLabel.Cursor = Cursors.Default;
		messageLabel.ForeColor = SystemColors.ControlText;
		messageLabel.Location = new Point(69, 20);
		messageLabel.Name = Module.fy<string>(2385258165u);
		messageLabel.Size = new Size(27, 20);
		messageLabel.TabIndex = 8;
		messageLabel.Tag = "";
		messageLabel.Text = Module.fv<string>(3113213174u);
		elapsedLabel.AutoSize = true;
		elapsedLabel.BackColor = Color.Transparent;
		elapsedLabel.Cursor = Cursors.Default;
		elapsedLabel.ForeColor = SystemColors.ControlText;
		elapsedLabel.Location = new Point(264, 20);
		elapsedLabel.Name = Module.fv<string>(203384077u);
		elapsedLabel.Size = new Size(146, 20);
		elapsedLabel.TabIndex = 7;
		elapsedLabel.Tag = Module.fv<string>(214118900u);
		elapsedLabel.Text = Module.fx<string>(3693074006u);
		Spinner.Image = (Image)resources.GetObject(Module.fx<string>(1748423282u));
		Spinner.Location = new Point(21, 12);
		Spinner.Name = Module.fx<string>(2275364660u);
		Spinner.Size = new Size(32, 32);
		Spinner.SizeMode = PictureBoxSizeMode.AutoSize;
		Spinner.TabIndex = 6;
		Spinner.TabStop = false;
		elapsedTimer.Tick += new EventHandler(ElapsedTimer_Tick);
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(435, 60);
		ControlBox = false;
		Controls.Add(messageLabel);
		Controls.Add(elapsedLabel);
		Controls.Add(Spinner);
		FormBorderStyle = FormBorderStyle.None;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = Module.fw<string>(3617715226u);
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		TopMost = true;
		FormClosing += new FormClosingEventHandler(WaitDialog_FormClosing);
		Load += new EventHandler(WaitDialog_Load);
		((ISupportInitialize)Spinner).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
