/*
 * Tests drive a PasswordMaker form only through its named text boxes and check boxes, reading the
 * generated password box right after each change. StartWith sets a master password and a length.
 * FirstPassword then tries keywords until the output has a wanted property, and leaves that
 * keyword in the box. Each test toggles one option on that same keyword and compares the password
 * before and after.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PasswordMaker.Tests
{
    // the rules that the password is made by, through the form's options
    public class PasswordRulesTests : FormTest
    {
        // the password of the first keyword "k0", "k1", … whose password fits
        private static String FirstPassword(PasswordMaker form, Func<String, bool> fits)
        {
            // The cap of 1000 keywords makes the test fail with an exception instead of looping
            // forever when no password fits.
            for (int i = 0; i < 1000; i++)
            {
                // The matching keyword stays in the box after return, so a caller's later option
                // changes apply to the same input.
                Find<TextBox>(form, "tb_keyword").Text = "k" + i;
                String password = Find<TextBox>(form, "tb_generatedPassword").Text;
                if (fits(password)) return password;
            }
            throw new InvalidOperationException("no keyword fits");
        }

        private static PasswordMaker StartWith(int length)
        {
            PasswordMaker form = Start();
            Find<TextBox>(form, "tb_masterPassword").Text = "master";
            Find<TextBox>(form, "tb_passwordLength").Text = length.ToString();
            return form;
        }

        private static String Password(PasswordMaker form)
        {
            return Find<TextBox>(form, "tb_generatedPassword").Text;
        }

        [Fact]
        public void LengthStaysFrom6To40()
        {
            using (PasswordMaker form = StartWith(8))
            {
                TextBox length = Find<TextBox>(form, "tb_passwordLength");
                Find<TextBox>(form, "tb_keyword").Text = "k";
                // Both 5 and 41 fall outside 6 to 40, and each time the box goes back to the last
                // accepted value, "8".
                length.Text = "5";
                Assert.Equal("8", length.Text);
                length.Text = "41";
                Assert.Equal("8", length.Text);
                length.Text = "6";
                Assert.Equal(6, Password(form).Length);
                length.Text = "40";
                Assert.Equal(40, Password(form).Length);
            }
        }

        [Fact]
        public void OnlyAlphanumericReplacesPlusAndSlash()
        {
            using (PasswordMaker form = StartWith(40))
            {
                CheckBox onlyAlphanumeric = Find<CheckBox>(form, "cb_onlyAlphanumeric");
                onlyAlphanumeric.Checked = false;
                // Both characters are needed so that both replacements are checked at once.
                String raw = FirstPassword(form, p => p.Contains('+') && p.Contains('/'));
                onlyAlphanumeric.Checked = true;
                // Every '+' becomes 'A' and every '/' becomes 'B'; the rest is unchanged.
                Assert.Equal(raw.Replace('+', 'A').Replace('/', 'B'), Password(form));
            }
        }

        [Fact]
        public void DontStartWithNumberRotatesTheLeadingDigitsAway()
        {
            using (PasswordMaker form = StartWith(40))
            {
                CheckBox dontStartWithNumber = Find<CheckBox>(form, "cb_dontStartWithNumber");
                dontStartWithNumber.Checked = false;
                String raw = FirstPassword(form, p => char.IsDigit(p[0]));
                dontStartWithNumber.Checked = true;
                Assert.False(char.IsDigit(Password(form)[0]));
                // Only the first 30 characters of the unrotated password must still appear
                // together.
                Assert.Contains(raw.Substring(0, 30), Password(form));
            }
        }

        [Fact]
        public void ForceNumbersPutOneThenTwoDigitsIntoALetterOnlyPassword()
        {
            using (PasswordMaker form = StartWith(6))
            {
                // The returned password is unused; only the letter-only keyword left in the box
                // matters.
                FirstPassword(form, p => !p.Any(char.IsDigit));
                Find<CheckBox>(form, "cb_forceNumber").Checked = true;
                Assert.Equal(1, Password(form).Count(char.IsDigit));
                Find<CheckBox>(form, "cb_force2Numbers").Checked = true;
                Assert.Equal(2, Password(form).Count(char.IsDigit));
                // Forced digits must not land in front, at least not on this keyword.
                Assert.False(char.IsDigit(Password(form)[0]));
            }
        }
    }
}
