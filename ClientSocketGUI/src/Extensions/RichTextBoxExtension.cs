/*
 * Wraps user32 calls that pause and resume painting of a RichTextBox, and that replace its text
 * while keeping the vertical scroll position.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClientSocketGUI.Extensions
{
    public static class RichTextBoxExtension
    {
        private const int SB_VERT = 0x1;
        private const int WM_VSCROLL = 0x115;
        private const int SB_THUMBPOSITION = 4;
        private const int WM_SETREDRAW = 11;


        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd,int msg, IntPtr wp, IntPtr lp);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32.dll")]
        static extern bool PostMessageA(IntPtr hWnd, int nBar, int wParam, int lParam);

        public static void SuspendDrawing(this RichTextBox richTextBox)
        {
            // WM_SETREDRAW with wParam 0 turns painting off. It stays off until ResumeDrawing
            // sends the same message with 1.
            SendMessage(richTextBox.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        public static void ResumeDrawing(this RichTextBox richTextBox)
        {
            SendMessage(richTextBox.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            // Invalidate repaints whatever changed while drawing was off.
            richTextBox.Invalidate();
        }

        public static void UpdateTextNoScroll(this RichTextBox richTextBox, string text)
        {
            // The thumb position is read before the text is replaced and written back afterwards.
            int sp = GetScrollPos(richTextBox.Handle, SB_VERT);
            richTextBox.Text = text;
            SetScrollPos(richTextBox.Handle, SB_VERT, sp, true);
            // The WM_VSCROLL wParam holds SB_THUMBPOSITION in its low word and the position in its
            // high word. For example, position 3 gives 4 + 0x30000. This moves the content, not
            // only the bar.
            PostMessageA(richTextBox.Handle, WM_VSCROLL, SB_THUMBPOSITION + 0x10000 * sp, 0);
        }
    }
}
