/*
 * Captures a window's image by asking it to paint itself into a bitmap-backed device context sized
 * from its screen rectangle, then writes that bitmap to a PNG file. A null handle returns with
 * nothing written.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

/// <summary>
/// PrintIt クラス
/// Windows 上の任意のウィンドウの画像を Bitmap で取得
/// </summary>
public class PrintIt
{
    #region Win32 API
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT {
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
	[DllImport("User32.dll")]
	static private extern bool PrintWindow(IntPtr hwnd, IntPtr hDC, uint nFlags);
	[DllImport("User32.dll")]
	static private extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
	[DllImport("User32.dll")]
	static private extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
	#endregion

	public static void Save(IntPtr hWnd, string path)
	{
		if (hWnd == IntPtr.Zero) return;

        RECT rc; GetWindowRect(hWnd, out rc);
		Rectangle rect = new Rectangle();
		rect.X = rc.left;
		rect.Y = rc.top;
		// Only the size is used; for example left 100 and right 900 give width 800. A zero width
		// or height makes the Bitmap constructor throw.
		rect.Width = rc.right - rc.left;
		rect.Height = rc.bottom - rc.top;

        using (Bitmap bmp = new Bitmap(rect.Width, rect.Height))
        {
            Graphics gr = Graphics.FromImage(bmp);
            gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            IntPtr hdc = gr.GetHdc();
            // Flags 0 asks the window to render its whole window, frame included, not just the
            // client area.
            PrintWindow(hWnd, hdc, 0);
            // The device context is released before saving so GDI+ can use the bitmap again.
            gr.ReleaseHdc(hdc);
            gr.Dispose();
            bmp.Save(path, ImageFormat.Png);
        }
    }
}
