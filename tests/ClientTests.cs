/*
 * Drives the client's main window and its MDI child windows the way a user would: menu items are
 * found by name in the MainMenuStrip tree and clicked, buttons are clicked by name, and the
 * message queue is pumped after each step so the effects of a click settle. Test data is made
 * beforehand through the Admin and Communication interfaces, with a licence unique to each test
 * instance. A timer started before the MainForm exists answers modal dialogs from the answers
 * table and records and closes message boxes, so a step that opens a dialog does not block. Each
 * test registers its answers before the menu command that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.GridEX;
using Lorbenia.MelvoBex.EkrInterface.Admin;
using Lorbenia.MelvoBex.EkrInterface.Communication;
using Lorbenia.MelvoBex.EkrKlient;
using Lorbenia.MelvoBex.EkrKlient.EKR;
using Lorbenia.MelvoBex.EkrKlient.Misc;
using Xunit;

namespace Lorbenia.Tests
{
    // Joby klienta EkrKlient (12-19): cez jeho okna tak, ako ich spaja MainForm, proti zastupcovi portalu, pod Xvfb.
    [Collection("Portal")]
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// The first 8 hex digits of a new Guid. xUnit builds a new instance for each test, so a
        /// search by this licence finds only what that test sent.
        /// </summary>
        readonly string licence = "LIC-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Captions of the message boxes the timer closed, in the order they appeared; tests
        /// compare the whole list, so one unexpected box fails them.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Keyed by the exact form type, and set by indexer, so a later AnswerLogin replaces the
        /// earlier answer for frmLogin.
        /// </summary>
        readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<System.Windows.Forms.Form>>();
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs: Pump's DoEvents or a modal
        /// dialog's own loop.
        /// </summary>
        readonly System.Windows.Forms.Timer modalTimer = new System.Windows.Forms.Timer { Interval = 100 };
        readonly MainForm main;

        public ClientTests(PortalFixture portal)
        {
            // A modal window gets its answer from the test; a message box is noted by its caption and closed.
            // The answer runs from the window's message queue, so the modal windows it opens are answered too.
            HashSet<Form> answered = new HashSet<Form>();
            modalTimer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, since closing a message box inside the loop changes
                // Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !answered.Contains(f)).ToList())
                {
                    // The form is added to answered before its answer is posted, so the next tick
                    // skips it. Message boxes are matched by the text MessageBox in their type
                    // name; any other modal form without an answer stays open.
                    if (answers.TryGetValue(form.GetType(), out Action<Form> answer)) { answered.Add(form); form.BeginInvoke((MethodInvoker)(() => answer(form))); }
                    else if (form.GetType().Name.Contains("MessageBox")) { answered.Add(form); messages.Add(form.Text); form.Close(); }
                }
            };
            // Started before the MainForm is built so that any dialog it opens while showing is
            // answered too.
            modalTimer.Start();
            main = new MainForm();
            main.Show();
            // Lets the shown form finish its layout and painting before a test touches it.
            Pump();
        }

        public void Dispose()
        {
            // Stopped first so that no answer is posted to forms that are closing.
            modalTimer.Dispose();
            main.Close();
            main.Dispose();
            Pump();
        }

        /// <summary>
        /// Runs the message loop for a fixed time (300 ms by default), sleeping 10 ms between
        /// passes; timer ticks, posted answers and painting happen here. A step that takes longer
        /// is seen unfinished.
        /// </summary>
        static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Searches all descendants by Name; Single throws when no control or more than one has
        /// that name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static void Click(Control parent, string button) { Find<Button>(parent, button).PerformClick(); Pump(); }

        ToolStripMenuItem Item(string name) => Items(main.MainMenuStrip.Items).Single(i => i.Name == name);

        /// <summary>
        /// Depth first, each item before its sub-items; separators and other non-menu items are
        /// skipped by OfType.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Items(i.DropDownItems)));

        void Menu(string name) { Item(name).PerformClick(); Pump(); }

        /// <summary>
        /// Last throws InvalidOperationException when no window of that type is open.
        /// </summary>
        T Child<T>() where T : Form => main.MdiChildren.OfType<T>().Last();

        /// <summary>
        /// Reads BaseForm's private errProvider by reflection; if the field is renamed, GetField
        /// returns null and GetValue throws.
        /// </summary>
        static ErrorProvider Errors(BaseForm form) => (ErrorProvider)typeof(BaseForm).GetField("errProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        string Status => main.Controls.OfType<StatusStrip>().Single().Items[0].Text;

        // the window system's first activation (Xvfb has no window manager to activate the window)
        void Activate() { typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { EventArgs.Empty }); Pump(); }

        /// <summary>
        /// Clicking btnPrihlasit runs Pump inside the dialog's loop. If the dialog is still visible
        /// afterwards, the login was refused, and btnZrusit closes it so the test does not hang on
        /// the modal dialog.
        /// </summary>
        void AnswerLogin(string password)
        {
            answers[typeof(frmLogin)] = f =>
            {
                Find<TextBox>(f, "tbIdentifikator").Text = PortalFixture.UserName;
                Find<TextBox>(f, "tbHeslo").Text = password;
                Click(f, "btnPrihlasit");
                if (f.Visible) Click(f, "btnZrusit");
            };
        }

        /// <summary>
        /// The code lists are downloaded before the activation because only the first activation
        /// loads them.
        /// </summary>
        void LoginWithCodeLists()
        {
            Assert.True(new Admin().DialsGet());
            Activate();
            AnswerLogin(PortalFixture.Password);
            Menu("cmdEKRLogin1");
        }

        // registrations sent the way a COM caller sends them (each one answered by the portal with one consignment)
        void Send(int count)
        {
            // One token from a direct login serves every registration of the loop.
            string token = new Communication().LoginUP(PortalFixture.UserName, PortalFixture.Password).Token;
            for (int i = 0; i < count; i++)
            {
                // PreserveWhitespace keeps the text exactly as signed. The reference "#O1" covers
                // the ds:Object with exclusive canonicalization, and KeyInfo carries the public
                // key, so no certificate is needed.
                XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
                // Sklad "S"+i and case "BP-"+i make each registration distinct; for count 3 they
                // are S0..S2 and BP-0..BP-2.
                doc.LoadXml("<xzep:DataEnvelope xmlns:xzep=\"http://www.lorbenia.example/ep/signature_formats/xades_zep/v1.1\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"E1\">"
                    + "<ds:Object Id=\"O1\"><Hlasenie xmlns=\"http://www.lorbenia.example/ekr/hlasenie/v1.0\"><Sklad>S" + i + "</Sklad></Hlasenie></ds:Object></xzep:DataEnvelope>");
                RSA key = RSA.Create();
                SignedXml signer = new SignedXml(doc) { SigningKey = key };
                Reference reference = new Reference("#O1");
                reference.AddTransform(new XmlDsigExcC14NTransform());
                signer.AddReference(reference);
                signer.KeyInfo.AddClause(new RSAKeyValue(key));
                signer.Signature.Id = "S1";
                signer.ComputeSignature();
                doc.DocumentElement.AppendChild(doc.ImportNode(signer.GetXml(), true));

                Communication comm = new Communication();
                comm.AddDataEnvelope(doc.OuterXml);
                comm.AddDataSignature(comm.CreateDocument("urn:dok", "DOK.HLASENIE", "Dokument"));
                // Code 0 is taken as accepted; any other code fails at the registration that
                // caused it.
                Assert.Equal(0, comm.SendRegistration(licence, "MOD.SKLADY", "EKR.HLASENIE", comm.CreateRegistration("urn:pod", "EKR.HLASENIE", "BP-" + i, "Popis"), token).Code);
            }
        }

        [Fact]
        public void StartLoadsCodeListsOnFirstActivationOrSaysTheyAreMissing()
        {
            // Without the code-list file, the first activation finds nothing to load.
            File.Delete(new Admin().DialsGetPath());
            Activate();
            Assert.Equal("Treba načítať číselníky z portálu použitím Nástroje->Aktualizovať číselníky.", Status);
            Assert.Equal("", main.CISLookupValue("EPortalModulList", "ExternyKod", "ZobrazovanyNazov", "MOD.SKLADY"));
            // One message box, with an empty caption, is expected.
            Assert.Equal(new[] { "" }, messages);

            Assert.True(new Admin().DialsGet());
            Activate();
            // The file now exists, but this second activation of the same window must not load it.
            Assert.Equal(0, main.Dials.Tables.Count); // only the first activation loads

            using (MainForm second = new MainForm())
            {
                second.Show();
                // Called directly, without Pump, so the lookups below see what OnActivated itself
                // loaded.
                typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(second, new object[] { EventArgs.Empty });
                Assert.Equal("Hlásenie o uskladnení", second.CISLookupValue("EPortalPodanieList", "ExternyKod", "ZobrazovanyNazov", "EKR.HLASENIE"));
                // A code with ".1" appended still resolves in the submission list, while in the
                // module list (next line) it gives "".
                Assert.Equal("Hlásenie o uskladnení", second.CISLookupValue("EPortalPodanieList", "ExternyKod", "ZobrazovanyNazov", "EKR.HLASENIE.1"));
                Assert.Equal("", second.CISLookupValue("EPortalModulList", "ExternyKod", "ZobrazovanyNazov", "MOD.SKLADY.1"));
                Assert.Equal("", second.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
        }

        [Fact]
        public void LoginAndLogoutSetTheMenuAndExpiredLoginLogsInAgain()
        {
            LoginWithCodeLists();
            Assert.NotNull(main.EKRtoken);
            Assert.Equal("Úspešné prihlásenie", Status);
            Assert.False(Item("cmdEKRLogin1").Enabled);
            Assert.True(new[] { "cmdEKRLogout1", "cmdEKROdoslanie1", "cmdEKROdoslaneDoc1", "cmdEKRPrijateDoc1" }.All(n => Item(n).Enabled));

            Menu("cmdEKRLogout1");
            Assert.Null(main.EKRtoken);
            Assert.True(Item("cmdEKRLogin1").Enabled);
            Assert.False(new[] { "cmdEKRLogout1", "cmdEKROdoslanie1", "cmdEKROdoslaneDoc1", "cmdEKRPrijateDoc1" }.Any(n => Item(n).Enabled));

            // a wrong password shows the portal's answer and keeps the dialog open; cancelling leaves the user logged out
            AnswerLogin("zle-heslo");
            Menu("cmdEKRLogin1");
            Assert.Equal(new[] { "Prihlásenie do EKR" }, messages);
            Assert.Null(main.EKRtoken);
            Assert.Equal("Neúspešné prihlásenie", Status);

            // the portal answers an unknown token with LoginExpiredCode: the overview logs in again and repeats its search
            Send(1);
            AnswerLogin(PortalFixture.Password);
            Menu("cmdEKRLogin1");
            // An unknown token makes the portal answer with its expired-login code, so the search
            // must log in again.
            main.EKRtoken = "vyprsany-token";
            Menu("cmdEKROdoslaneDoc1");
            frmPrehladPodani overview = Child<frmPrehladPodani>();
            Find<TextBox>(overview, "tbLicencia").Text = licence;
            Click(overview, "btnAktualizuj");
            Assert.NotEqual("vyprsany-token", main.EKRtoken);
            // One row, since the licence is new and Send(1) sent a single registration.
            Assert.Equal(1, Find<GridEX>(overview, "dgHistoria").Rows.Count);
        }

        [Fact]
        public void SubmissionFormMarksMissingFieldsAndShowsCreateAndSendResult()
        {
            LoginWithCodeLists();
            Menu("cmdEKROdoslanie1");
            // Chosen twice; Single below shows that the second choice opens no second window.
            Menu("cmdEKROdoslanie1");
            OdoslaniePodania form = main.MdiChildren.OfType<OdoslaniePodania>().Single();
            // Sorted so the row order of the combo's DataView does not matter.
            Assert.Equal(new[] { "EKR.HLASENIE", "EKR.ZMENA" }, ((System.Data.DataView)Find<ComboBox>(form, "cmbTypPodania").DataSource).Cast<System.Data.DataRowView>().Select(r => (string)r["ExternyKod"]).OrderBy(s => s));

            Click(form, "btnOdoslat");
            ErrorProvider errors = Errors(form);
            // Sending with empty fields marks the three required inputs; tbPopis is optional, and
            // no message box appears.
            Assert.All(new[] { "tbLicencia", "tbIdentifikatorBiznisPripadu", "btnSubor" }, n => Assert.NotEqual("", errors.GetError(Find<Control>(form, n))));
            Assert.Equal("", errors.GetError(Find<Control>(form, "tbPopis")));
            Assert.Empty(messages);

            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Hlasenie xmlns=\"http://www.lorbenia.example/ekr/hlasenie/v1.0\"><Sklad>S</Sklad></Hlasenie>");
            Find<TextBox>(form, "tbLicencia").Text = licence;
            Find<TextBox>(form, "tbIdentifikatorBiznisPripadu").Text = "BP-1";
            Find<TextBox>(form, "tbSubor").Text = file;
            Click(form, "btnOdoslat");
            File.Delete(file);
            // under Mono CreateAndSend ends in its "component not installed" branch (-3), and the form shows it
            Assert.Equal(new[] { "Odoslanie podania" }, messages);
            Assert.Equal("", errors.GetError(Find<Control>(form, "tbLicencia")));
            Assert.NotEqual("Podanie bolo odoslané", Status);
        }

        [Fact]
        public void SentOverviewSearchesPagesOpensDetailWithXmlAndItsConsignments()
        {
            // Twelve registrations at 10 rows per page: page 1 shows 10 and page 2 the remaining
            // 2.
            Send(12);
            LoginWithCodeLists();
            Menu("cmdEKROdoslaneDoc1");
            frmPrehladPodani overview = Child<frmPrehladPodani>();
            GridEX grid = Find<GridEX>(overview, "dgHistoria");
            Pager pager = Find<Pager>(overview, "gridPager");
            Find<TextBox>(overview, "tbLicencia").Text = licence;
            Click(overview, "btnAktualizuj");
            Assert.Equal(10, grid.Rows.Count);
            Assert.Equal(12, pager.TotalRecords);
            Assert.Equal("Hlásenie o uskladnení", grid.GetRow().Cells["Registration"].Value);
            Click(pager, "btnNextPage");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(2, pager.CurrentPage);

            string id = (string)grid.GetRow().Cells["RegistrationIdentifier"].Value;
            Click(overview, "btnDetail");
            frmPodanieDetail detail = Child<frmPodanieDetail>();
            Assert.Equal("Odoslané podanie " + id, detail.Text);
            Assert.Equal(new[] { "Detail", "Xml" }, Find<TabControl>(detail, "tabDetail").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Contains("<Sklad>", Find<TextBox>(detail, "tbXML").Text);
            // A second detail request for the same row keeps a single detail window.
            Click(overview, "btnDetail");
            Assert.Single(main.MdiChildren.OfType<frmPodanieDetail>());

            Click(overview, "btnZasielky");
            frmPrehladPrijatychZasielok consignments = Child<frmPrehladPrijatychZasielok>();
            Assert.Equal("Prehľad prijatých zásielok k " + id, consignments.Text);
            // One consignment, since the portal answers each registration with one.
            Assert.Equal(1, Find<GridEX>(consignments, "gridMain").Rows.Count);
        }

        [Fact]
        public void ReceivedOverviewFiltersReadStateOpensDetailWithXmlTabsAndItsSubmissions()
        {
            Send(3);
            LoginWithCodeLists();
            Menu("cmdEKRPrijateDoc1");
            frmPrehladPrijatychZasielok overview = Child<frmPrehladPrijatychZasielok>();
            GridEX grid = Find<GridEX>(overview, "gridMain");
            Find<TextBox>(overview, "tbLicencia").Text = licence;
            CheckBox read = Find<CheckBox>(overview, "cbPrecitana");
            // Unchecked lists unread consignments: all three just sent.
            read.CheckState = CheckState.Unchecked;
            Click(overview, "btnSearch");
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("Potvrdenie o prijatí", grid.GetRow().Cells["TypZasielky"].Value);
            // Only the first 10 characters, the dd.MM.yyyy date, are compared, so the time part of
            // the cell is ignored.
            Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), grid.Rows[0].Cells[0].FormattedValue.ToString().Substring(0, 10));

            string id = (string)grid.GetRow().Cells["Identifikator"].Value;
            Click(overview, "btnOtvorit");
            // Opening marks the consignment read; Convert.ToBoolean accepts a bool as well as the
            // text "True".
            Assert.True(Convert.ToBoolean(grid.GetRow().Cells["Precitana"].Value));
            frmPrijataZasielkaDetail detail = Child<frmPrijataZasielkaDetail>();
            Assert.Equal("Prijatá zásielka " + id, detail.Text);
            Assert.Equal(new[] { "Detail", "Xml" }, Find<TabControl>(detail, "tabContPrijatyDokument").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Contains("<Potvrdenie", Find<TextBox>(detail, "tbXML").Text);

            read.CheckState = CheckState.Checked;
            Click(overview, "btnSearch");
            // After one was opened, the read filter finds exactly that one.
            Assert.Equal(1, grid.Rows.Count);
            Click(overview, "btnPodania");
            frmPrehladPodani submissions = Child<frmPrehladPodani>();
            Assert.Equal(1, Find<GridEX>(submissions, "dgHistoria").Rows.Count);
        }

        [Fact]
        public void XmlPanelFormatsAndSwitchesBetweenUnsignedAndSignedXml()
        {
            XMLPanel panel = new XMLPanel();
            main.Controls.Add(panel);
            TextBox text = Find<TextBox>(panel, "tbXML");
            panel.Xml = "<a><b>1</b></a>";
            panel.SignedXml = "<s><a>2</a></s>";
            // Children are indented with a tab; line ends are trimmed of \r so both \n and \r\n
            // endings pass.
            Assert.Equal(new[] { "<a>", "\t<b>1</b>", "</a>" }, text.Text.Split('\n').Select(l => l.TrimEnd('\r')));
            Find<RadioButton>(panel, "rbPodpisany").Checked = true;
            Assert.Contains("\t<a>2</a>", text.Text);
            Find<RadioButton>(panel, "rbNepodpisany").Checked = true;
            Assert.Contains("<b>1</b>", text.Text);
            // A declaration and a comment before the root are accepted and still formatted.
            panel.Xml = "<?xml version=\"1.0\"?><!-- c --><a><b>1</b></a>";
            Assert.Contains("\t<b>1</b>", text.Text);
            panel.Xml = "<a>";
            // The malformed "<a>" empties the text and shows a message box; Pump lets the timer
            // record and close it.
            Pump();
            Assert.Equal("", text.Text);
            Assert.Equal(new[] { "Neznáma chyba" }, messages);
        }

        [Fact]
        public void PagerKeepsPagesInBoundsAndKeepsTheFirstRecordWhenPageSizeChanges()
        {
            Pager pager = new Pager { PagingOptions = "10;20;50", PagingEnabled = true };
            main.Controls.Add(pager);
            List<long> pages = new List<long>();
            pager.PageChanged += (page, size) => pages.Add(page);
            pager.RecordsPerPage = 20;
            // 45 records at 20 per page give ceil(45/20) = 3 pages.
            pager.TotalRecords = 45;
            Assert.Equal(3, pager.TotalPages);
            Click(pager, "btnLastPage");
            Click(pager, "btnNextPage");
            Assert.Equal(3, pager.CurrentPage);
            // Next on the last page stays on page 3, so PageChanged was raised only once.
            Assert.Equal(new long[] { 3 }, pages);
            pager.RecordsPerPage = 50;
            // The first record of page 3 at 20 per page is record 41, which at 50 per page falls
            // on page 1.
            Assert.Equal(1, pager.CurrentPage);
            Assert.Equal(1, pager.TotalPages);
            pager.RecordsPerPage = 15;
            // A size missing from the options is added in ascending order.
            Assert.Equal("10;15;20;50", pager.PagingOptions);
            pager.TotalRecords = 0;
            // Zero records still count as one page.
            Assert.Equal(1, pager.TotalPages);
            pager.PagingEnabled = false;
            pager.TotalRecords = 45;
            Assert.False(Find<Button>(pager, "btnNextPage").Enabled);
        }

        [Fact]
        public void ToolsUpdateCodeListsSaveOptionsAndExportImportConfig()
        {
            File.Delete(new Admin().DialsGetPath());
            Menu("cmdCISAktualizuj2");
            Assert.Equal("Aktualizácia prebehla v poriadku", Status);
            Assert.True(main.Dials.Tables.Contains("EPortalPodanieList"));
            // Gives the busy window time to close and the main window to be enabled again.
            Pump(500);
            Assert.True(main.Enabled);
            Assert.DoesNotContain(Application.OpenForms.OfType<frmBusy>(), f => f.Visible);

            answers[typeof(Konfiguracia)] = f => { Find<TextBox>(f, "tbLogPath").Text = "/tmp/ekr-log"; Click(f, "btnOK"); };
            Menu("cmdMoznosti2");
            Assert.Equal("/tmp/ekr-log", new Admin().ConfigParameters.LogPath);

            // Calls a private instance method of MainForm by name; args must match its parameters.
            Func<string, object[], object> helper = (name, args) => typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args);
            string exported = (string)helper("exportConfig", new object[0]);
            Assert.Contains("<LogPath>/tmp/ekr-log</LogPath>", exported);
            Assert.Equal(new Admin().DialsGetData(), helper("exportCIS", new object[0]));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, exported.Replace("/tmp/ekr-log", "/tmp/ekr-log2"));
            Assert.True((bool)helper("importConfig", new object[] { file }));
            Assert.Equal("/tmp/ekr-log2", new Admin().ConfigParameters.LogPath);
            File.WriteAllText(file, "<nie-config/>");
            // A document that is not a configuration is refused with false.
            Assert.False((bool)helper("importConfig", new object[] { file }));
            File.Delete(file);
        }

        [Fact]
        public void WindowMenuListsAndClosesWindowsAndHelpShowsAbout()
        {
            LoginWithCodeLists();
            Menu("cmdEKROdoslaneDoc1");
            Menu("cmdEKRPrijateDoc1");
            // Choosing the sent overview again opens no second window, so two children remain.
            Menu("cmdEKROdoslaneDoc1");
            Assert.Equal(2, main.MdiChildren.Length);
            ToolStripMenuItem window = Item("cmdOkno1");
            window.ShowDropDown();
            Pump();
            Assert.Equal(new[] { "&1 Prehľad odoslaných podaní", "&2 Prehľad prijatých zásielok" }, window.DropDownItems.Cast<ToolStripItem>().Take(2).Select(i => i.Text));
            window.HideDropDown();
            Menu("cmdOknoZavri1");
            Assert.Empty(main.MdiChildren);

            string about = null;
            answers[typeof(frmAbout)] = f => { about = Find<Label>(f, "lblNazov").Text + " " + Find<Label>(f, "lblVerzia").Text; f.Close(); };
            Menu("cmdAbout1");
            // The version shown is the version of the client assembly.
            Assert.Equal("EkrKlient Verzia " + typeof(MainForm).Assembly.GetName().Version, about);
        }
    }
}
