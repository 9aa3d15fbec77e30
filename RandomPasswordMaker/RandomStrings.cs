using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PasswordMaker
{
	/// <summary>
	/// Form1 のランダムなパスワードを作る
	/// </summary>
	public class RandomStrings {
		// 文字数の範囲と初期値 (PasswordMaker と同じ)
		private const int 最小文字数 = 6, 最大文字数 = 40;
		private int 文字数 = 8;
		private Form1 form;
		private RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

		public RandomStrings(Form1 form) {
			this.form = form;
			Make(0);
		}

		// 文字数を 増減 だけ変えて、選ばれた文字からパスワードを作り直す
		public void Make(int 増減) {
			// Clamps the new length to 6..40, so from 8 a change of -5 gives 6 and a change of +40
			// gives 40. The label below always shows the clamped value.
			文字数 = Math.Max(最小文字数, Math.Min(最大文字数, 文字数 + 増減));

			// チェックボックスの Text がその文字の集合
			string 使う文字 = "";
			// The sets are taken in the order small, capital, number. The custom text is added
			// after them.
			foreach (CheckBox 集合 in new[] { form.small, form.capital, form.number }) {
				if (集合.Checked) 使う文字 += 集合.Text;
			}
			// Distinct drops repeats, so a character that is both typed in custom and in a checked
			// set is not drawn more often. For example, "#!#" gives '#' and '!'.
			char[] 文字 = (使う文字 + form.custom.Text).Distinct().ToArray();

			StringBuilder パスワード = new StringBuilder();
			byte[] 乱数 = new byte[4];
			// With no characters chosen the loop never runs and the password is empty. This also
			// keeps the modulo below from dividing by zero.
			for (int i = 0; i < 文字数 && 文字.Length > 0; i++) {
				rng.GetBytes(乱数);
				パスワード.Append(文字[BitConverter.ToUInt32(乱数, 0) % 文字.Length]);
			}
			form.label1.Text = パスワード.ToString();
			form.label2.Text = 文字数.ToString();
		}
	}
}
