using System;
using System.Windows.Forms;

namespace PasswordMaker
{
	static class Program {
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Form1 form = new Form1();
			// 押し続けた ←・→ を繰り返すため、開いている間 50 ms ごとに確認する
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += (sender, e) => form.CheckPushButton();
			timer.Start();
			Application.Run(form);
		}
	}
}
