using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PasswordMaker.Tests
{
    // Form1's program: the random password window, shown as its Main shows it
    public class Form1Tests : FormTest
    {
        /// <summary>
        /// Showing the form creates its handles, so clicks and events behave as they do in the
        /// running program.
        /// </summary>
        private static Form1 Start1()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        private static void Click(Form1 form, String button, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                Find<Button>(form, button).PerformClick();
            }
        }

        private static void AssertOnlyFrom(String chosen, Form1 form)
        {
            Assert.NotEmpty(form.label1.Text);
            // Assert.All passes on an empty string, which is why the password is first required to
            // be non-empty.
            Assert.All(form.label1.Text, c => Assert.Contains(c, chosen));
        }

        [Fact]
        public void StartShowsAPasswordOfEightAndItsLength()
        {
            using (Form1 form = Start1())
            {
                Assert.Equal("8", form.label2.Text);
                Assert.Equal(8, form.label1.Text.Length);
                // At start the small and number sets are the checked ones.
                AssertOnlyFrom(form.small.Text + form.number.Text, form);
            }
        }

        [Fact]
        public void CheckingASetMakesAPasswordFromTheChosenSets()
        {
            using (Form1 form = Start1())
            {
                String before = form.label1.Text;
                // Checking a set remakes the password at once, so it differs and now draws from
                // three sets.
                Call(form.capital, "OnClick", EventArgs.Empty);
                Assert.True(form.capital.Checked);
                Assert.NotEqual(before, form.label1.Text);
                AssertOnlyFrom(form.small.Text + form.capital.Text + form.number.Text, form);
            }
        }

        [Fact]
        public void RemakeMakesANewPasswordOfTheSameLength()
        {
            using (Form1 form = Start1())
            {
                String before = form.label1.Text;
                Click(form, "remake");
                Assert.NotEqual(before, form.label1.Text);
                Assert.Equal(8, form.label1.Text.Length);
            }
        }

        [Fact]
        public void ArrowsMakeItOneLongerOrShorter()
        {
            using (Form1 form = Start1())
            {
                Click(form, "文字数増");
                Assert.Equal("9", form.label2.Text);
                Assert.Equal(9, form.label1.Text.Length);
                // Two clicks from 9 give 7, and each click remakes the password at the new length.
                Click(form, "文字数減", 2);
                Assert.Equal("7", form.label2.Text);
                Assert.Equal(7, form.label1.Text.Length);
            }
        }

        [Fact]
        public void CopyPutsTheShownPasswordOnTheClipboard()
        {
            using (Form1 form = Start1())
            {
                Click(form, "CopyToClipboard");
                Assert.Equal(form.label1.Text, Clipboard.GetText());
            }
        }

        [Fact]
        public void LengthStaysFrom6To40()
        {
            using (Form1 form = Start1())
            {
                // Five clicks from 8 would reach 3, but the length stops at 6. Forty clicks from 6
                // would reach 46, but it stops at 40.
                Click(form, "文字数減", 5);
                Assert.Equal(6, form.label1.Text.Length);
                Click(form, "文字数増", 40);
                Assert.Equal("40", form.label2.Text);
                Assert.Equal(40, form.label1.Text.Length);
            }
        }

        [Fact]
        public void OnlyTheChosenCharactersAppear()
        {
            using (Form1 form = Start1())
            {
                Call(form.small, "OnClick", EventArgs.Empty);
                Call(form.number, "OnClick", EventArgs.Empty);
                // With no set checked and custom empty, nothing can be drawn, so the password is
                // empty.
                Assert.Equal("", form.label1.Text);

                form.custom.Text = "#!#";
                // Thirty-two clicks take the length from 8 to 40. The click, not the text change,
                // remakes the password, and at 40 characters both '#' and '!' are all but sure to
                // appear.
                Click(form, "文字数増", 32);
                AssertOnlyFrom("#!", form);
                Assert.Contains('#', form.label1.Text);
                Assert.Contains('!', form.label1.Text);
            }
        }

        [Fact]
        public void HeldArrowRepeatsOnlyAfterThreeTenthsOfASecond()
        {
            using (Form1 form = Start1())
            {
                Button longer = Find<Button>(form, "文字数増");
                // While the button is held, each CheckPushButton call adds one only after 0.3 s
                // have passed. The first call here changes nothing, and after 350 ms two calls
                // take the length from 8 to 10.
                Call(longer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                form.CheckPushButton();
                Assert.Equal("8", form.label2.Text);

                Thread.Sleep(350);
                form.CheckPushButton();
                form.CheckPushButton();
                Assert.Equal("10", form.label2.Text);

                // Releasing the button stops the repeating.
                Call(longer, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                form.CheckPushButton();
                Assert.Equal("10", form.label2.Text);
            }
        }
    }
}
