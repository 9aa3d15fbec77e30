/*
 * A fixed-size window for making random passwords. Three checkboxes select lowercase letters,
 * capitals and digits, and a borderless text box adds custom characters. Arrow buttons, Remake,
 * checkbox clicks and custom-text edits all call randomStrings.Make, passing -1, 1 or 0. While an
 * arrow button is held, CheckPushButton repeats its step once 0.3 s have passed since the press;
 * the caller must invoke it repeatedly. The copy button puts label1's text on the clipboard,
 * Escape closes the form, and arrow keys can move focus out of the custom box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace PasswordMaker
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button 文字数減;
		private System.Windows.Forms.Button 文字数増;
		public System.Windows.Forms.CheckBox small;
		private System.Windows.Forms.Button remake;
		private System.Windows.Forms.Button CopyToClipboard;
		public System.Windows.Forms.CheckBox capital;
		public System.Windows.Forms.CheckBox number;
		public System.Windows.Forms.TextBox custom;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label1;
		/// <summary>
		/// Created in the constructor with this form passed in, and used by every handler that
		/// regenerates the password.
		/// </summary>
		private RandomStrings randomStrings;
		#region Dispose
		/// <summary>
		/// 使用中のすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.文字数減 = new System.Windows.Forms.Button();
			this.文字数増 = new System.Windows.Forms.Button();
			this.small = new System.Windows.Forms.CheckBox();
			this.remake = new System.Windows.Forms.Button();
			this.CopyToClipboard = new System.Windows.Forms.Button();
			this.capital = new System.Windows.Forms.CheckBox();
			this.number = new System.Windows.Forms.CheckBox();
			this.custom = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// 文字数減
			// 
			this.文字数減.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.文字数減.Location = new System.Drawing.Point(12, 53);
			this.文字数減.Name = "文字数減";
			this.文字数減.Size = new System.Drawing.Size(47, 23);
			this.文字数減.TabIndex = 6;
			this.文字数減.Text = "←";
			this.文字数減.UseVisualStyleBackColor = true;
			this.文字数減.Click += new System.EventHandler(this.文字数減_Click);
			this.文字数減.MouseDown += new System.Windows.Forms.MouseEventHandler(this.文字数減_MouseDown);
			this.文字数減.MouseUp += new System.Windows.Forms.MouseEventHandler(this.文字数減_MouseUp);
			this.文字数減.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// 文字数増
			// 
			this.文字数増.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.文字数増.Location = new System.Drawing.Point(99, 53);
			this.文字数増.Name = "文字数増";
			this.文字数増.Size = new System.Drawing.Size(51, 23);
			this.文字数増.TabIndex = 7;
			this.文字数増.Text = "→";
			this.文字数増.UseVisualStyleBackColor = true;
			this.文字数増.Click += new System.EventHandler(this.文字数増_Click);
			this.文字数増.MouseDown += new System.Windows.Forms.MouseEventHandler(this.文字数増_MouseDown);
			this.文字数増.MouseUp += new System.Windows.Forms.MouseEventHandler(this.文字数増_MouseUp);
			this.文字数増.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// small
			// 
			this.small.AutoSize = true;
			this.small.BackColor = System.Drawing.SystemColors.Control;
			this.small.Checked = true;
			this.small.CheckState = System.Windows.Forms.CheckState.Checked;
			this.small.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.small.Location = new System.Drawing.Point(12, 12);
			this.small.Name = "small";
			this.small.Size = new System.Drawing.Size(180, 16);
			this.small.TabIndex = 2;
			this.small.Text = "abcdefghijklmnopqrstuvwxyz";
			this.small.UseVisualStyleBackColor = false;
			this.small.Click += new System.EventHandler(this._Click);
			this.small.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// remake
			// 
			this.remake.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.remake.Location = new System.Drawing.Point(156, 53);
			this.remake.Name = "remake";
			this.remake.Size = new System.Drawing.Size(165, 23);
			this.remake.TabIndex = 8;
			this.remake.Text = "Remake";
			this.remake.UseVisualStyleBackColor = true;
			this.remake.Click += new System.EventHandler(this._Click);
			this.remake.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// CopyToClipboard
			// 
			this.CopyToClipboard.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CopyToClipboard.Location = new System.Drawing.Point(327, 53);
			this.CopyToClipboard.Name = "CopyToClipboard";
			this.CopyToClipboard.Size = new System.Drawing.Size(228, 23);
			this.CopyToClipboard.TabIndex = 1;
			this.CopyToClipboard.Text = "Copy to clipboard";
			this.CopyToClipboard.UseVisualStyleBackColor = true;
			this.CopyToClipboard.Click += new System.EventHandler(this.CopyToClipboard_Click);
			this.CopyToClipboard.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// capital
			// 
			this.capital.AutoSize = true;
			this.capital.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.capital.Location = new System.Drawing.Point(201, 12);
			this.capital.Name = "capital";
			this.capital.Size = new System.Drawing.Size(180, 16);
			this.capital.TabIndex = 3;
			this.capital.Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			this.capital.UseVisualStyleBackColor = true;
			this.capital.Click += new System.EventHandler(this._Click);
			this.capital.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// number
			// 
			this.number.AutoSize = true;
			this.number.Checked = true;
			this.number.CheckState = System.Windows.Forms.CheckState.Checked;
			this.number.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.number.Location = new System.Drawing.Point(390, 12);
			this.number.Name = "number";
			this.number.Size = new System.Drawing.Size(84, 16);
			this.number.TabIndex = 4;
			this.number.Text = "0123456789";
			this.number.UseVisualStyleBackColor = true;
			this.number.Click += new System.EventHandler(this._Click);
			this.number.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// custom
			// 
			this.custom.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.custom.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.custom.Location = new System.Drawing.Point(12, 34);
			this.custom.Name = "custom";
			this.custom.Size = new System.Drawing.Size(541, 13);
			this.custom.TabIndex = 5;
			this.custom.TextChanged += new System.EventHandler(this.custom_TextChanged);
			this.custom.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 79);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(541, 74);
			this.label1.TabIndex = 6;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(58, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 21);
			this.label2.TabIndex = 6;
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(567, 157);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.number);
			this.Controls.Add(this.capital);
			this.Controls.Add(this.small);
			this.Controls.Add(this.文字数増);
			this.Controls.Add(this.CopyToClipboard);
			this.Controls.Add(this.remake);
			this.Controls.Add(this.文字数減);
			this.Controls.Add(this.custom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "Password Maker";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public Form1() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Created after InitializeComponent, so the form's controls already exist when it
			// receives this form.
			randomStrings = new RandomStrings(this);
		}

		// 文字数減・文字数増ボタンが押され続けているか
		private bool 文字数減_push, 文字数増_push;
		// 直近のマウスクリックの時間
		private double pushTicks;

		// マウスを押し続けたことを検知
		public void CheckPushButton() {
			// If both buttons are held, both checks pass and one call makes two opposite steps.
			if (文字数減_push) {
				// Ticks are 100 ns units, so 300_0000 is 0.3 s: a held button starts repeating
				// only after that delay, then steps on every call.
				if (DateTime.Now.Ticks - pushTicks > 300_0000) {
					randomStrings.Make(-1);
				}
			}
			if (文字数増_push) {
				if (DateTime.Now.Ticks - pushTicks > 300_0000) {
					randomStrings.Make(1);
				}
			}
		}

		/// <summary>
		/// back is true for Left and Up and false for Right and Down, as _KeyDown passes it.
		/// </summary>
		private void TextBoxから方向キーで脱出(bool back) {
			// Arrow keys only leave the box when it has focus and nothing is selected; otherwise
			// they move the caret as usual.
			if (!custom.Focused || custom.SelectionLength > 0) return;

			if (back) {
				// With the caret at the very start, Left or Up moves focus back to the number
				// checkbox.
				if (custom.SelectionStart == 0) {
					// カーソルが一番左にある
					number.Focus();
				}

			}
			else {
				// With the caret at or past the end, Right or Down moves focus to the shorten
				// button.
				if (custom.SelectionStart >= custom.Text.Length) {
					// カーソルが一番右にある
					文字数減.Focus();
				}
			}
		}

		private void _KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Every control shares this handler; any key other than these five does nothing here.
			switch (e.KeyValue) {
				case (int)Keys.Escape:
					Close();
					break;
				case (int)Keys.Left:
					TextBoxから方向キーで脱出(true);
					break;
				case (int)Keys.Up:
					TextBoxから方向キーで脱出(true);
					break;
				case (int)Keys.Right:
					TextBoxから方向キーで脱出(false);
					break;
				case (int)Keys.Down:
					TextBoxから方向キーで脱出(false);
					break;
			}
		}

		private void 文字数減_Click(object sender, EventArgs e) {
			randomStrings.Make(-1);
		}

		private void 文字数増_Click(object sender, EventArgs e) {
			randomStrings.Make(1);
		}

		/// <summary>
		/// Shared by the three checkboxes and Remake; they pass 0, while the arrow buttons pass -1
		/// and 1.
		/// </summary>
		private void _Click(object sender, EventArgs e) {
			randomStrings.Make(0);
		}

		/// <summary>
		/// Fires on every edit, so each keystroke in the custom box triggers a new Make(0).
		/// </summary>
		private void custom_TextChanged(object sender, EventArgs e) {
			randomStrings.Make(0);
		}

		private void CopyToClipboard_Click(object sender, EventArgs e) {
			// Copies the password exactly as shown in label1.
			Clipboard.SetText(label1.Text);
		}

		#region マウスを押し続けたら移動
		private void 文字数減_MouseDown(object sender, MouseEventArgs e) {
			文字数減_push = true;
			// Both buttons share pushTicks, so each press restarts the hold delay from that
			// moment.
			pushTicks = DateTime.Now.Ticks;
		}

		/// <summary>
		/// Clears only this button's flag; pushTicks keeps its value until the next press resets
		/// it.
		/// </summary>
		private void 文字数減_MouseUp(object sender, MouseEventArgs e) {
			文字数減_push = false;
		}

		private void 文字数増_MouseDown(object sender, MouseEventArgs e) {
			文字数増_push = true;
			pushTicks = DateTime.Now.Ticks;
		}

		private void 文字数増_MouseUp(object sender, MouseEventArgs e) {
			文字数増_push = false;
		}
		#endregion
	}
}
