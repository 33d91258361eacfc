using IxlaVik.Business;
using IxlaVik.Forms;
using IxlaVik.Helper;
using IxlaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace IxlaVik.Tests
{
    /// <summary>
    /// The interface chooser, shown modally under Xvfb with the middleware stand-in's ten interfaces
    /// of hospital 101, driven through its own buttons and keys.
    /// </summary>
    [Collection("iris")]
    public class ChooserTests
    {
        private sealed class Chooser : InterfaceChooser
        {
            public Chooser() : base(Interfaces())
            {
            }

            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }

            public void ClickButton(string button)
            {
                ((Button)Controls.Find(button, true)[0]).PerformClick();
            }

            public string Letters()
            {
                return string.Concat(ItemButtons(this).Select(b => ((DataRow)b.Tag)["InterfaceNO"]));
            }
        }

        private static Button[] ItemButtons(Form form)
        {
            return form.Controls.Find("pnlClient", true)[0].Controls.Cast<Button>().Where(b => b.Visible).ToArray();
        }

        /// <summary>The records as ShellBusiness.showInterfaceChooseForm gets them from the middleware.</summary>
        private static JArray Interfaces()
        {
            new InsuBusiness();
            new ShellBusiness().getInsuConfingue(out Global.insuConfig);
            Global.inf.hospitalDr = 101;
            return JArray.Parse(JsonHelper.getDestValue(new MIIrisServices().getInterface(), "result.data"));
        }

        private static DialogResult Run(Chooser form, Action<Chooser> act)
        {
            Exception error = null;
            form.Shown += (s, e) =>
            {
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                if (form.DialogResult == DialogResult.None)
                {
                    form.Close();
                }
            };
            DialogResult result = form.ShowDialog();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        [Fact]
        public void Init_without_interfaceDr_returns_the_interface_picked_in_the_dialog()
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form chooser = Application.OpenForms.OfType<InterfaceChooser>().FirstOrDefault();
                chooser?.Controls.Find("pnlClient", true)[0].Controls.Cast<Button>()
                    .First(b => b.Visible && ((DataRow)b.Tag)["InterfaceNO"].ToString() == "C").PerformClick();
            };
            timer.Start();
            JObject answer = JObject.Parse(new InsuBusiness().Init("{\"hospID\":\"1\"}"));
            timer.Stop();

            Assert.Equal(0, (int)answer["errorCode"]);
            Assert.Equal("3", (string)answer["result"]["ID"]);
            Assert.Equal("InsuStub.dll", Global.dll.name);
        }

        [Fact]
        public void Pages_hold_eight_and_page_keys_and_buttons_stop_at_the_ends_and_Esc_cancels()
        {
            string first = null, second = null, focused = null, past = null, back = null;
            DialogResult result = Run(new Chooser(), f =>
            {
                first = f.Letters();
                f.Press(Keys.PageDown);
                second = f.Letters();
                focused = f.ActiveControl?.Name;
                f.ClickButton("btNext");
                past = f.Letters();
                f.Press(Keys.PageUp);
                f.ClickButton("btPrior");
                back = f.Letters();
                f.Press(Keys.Escape);
            });

            Assert.Equal("ABCDEFGH", first);
            Assert.Equal("IJ", second);
            Assert.Equal("Item_1", focused);
            Assert.Equal("IJ", past);
            Assert.Equal("ABCDEFGH", back);
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void Refresh_filters_by_name_from_any_page_and_a_click_picks()
        {
            Chooser form = new Chooser();
            string filtered = null;
            DialogResult result = Run(form, f =>
            {
                f.Press(Keys.PageDown);
                f.Controls.Find("tbLocate", true)[0].Text = "居民";
                f.ClickButton("btFresh");
                filtered = f.Letters();
                ItemButtons(f)[2].PerformClick();
            });

            Assert.Equal("BDFH", filtered);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("丙市居民医保", form.drSelectedInterface["InterfaceName"]);
        }

        [Fact]
        public void A_letter_picks_only_among_the_shown_interfaces()
        {
            Chooser form = new Chooser();
            DataRow afterA = null;
            DialogResult result = Run(form, f =>
            {
                f.Press(Keys.PageDown);
                f.Press(Keys.A);
                afterA = f.drSelectedInterface;
                f.Press(Keys.J);
            });

            Assert.Null(afterA);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("10", form.drSelectedInterface["ID"].ToString());
        }
    }
}
