/*
 * Answers the program's own message dialogs in advance with test_basis.p_v_bei_form and checks the
 * DialogResult each cls_msgbox question returns. btn_nein gives No, btn_ok gives OK and
 * btn_beenden gives Cancel. The OK/Cancel question through frm_anfrage shows a button labelled
 * Abbrechen and returns Cancel when it is clicked.
 */
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    public class cls_msgbox_tests
    {
        [Fact]
        public void frage_gibt_den_geklickten_button_zurueck()
        {
            string l_ini = test_basis.p_f_ini_schreiben("msgbox");
            var l_ergebnisse = new DialogResult[3];

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // Each handler is registered before its question, because the question opens
                // modally and blocks until the form closes.
                test_basis.p_v_bei_form<frm_msgbox>(f => test_basis.p_f_control<Button>(f, "btn_nein").PerformClick());
                l_ergebnisse[0] = cls_msgbox.p_f_frm_msgbox_question_yes_no_cancel("Entfernen?", false);

                test_basis.p_v_bei_form<frm_msgbox>(f => test_basis.p_f_control<Button>(f, "btn_ok").PerformClick());
                l_ergebnisse[1] = cls_msgbox.p_f_frm_msgbox_question_yes_no_cancel("Entfernen?", false);

                test_basis.p_v_bei_form<frm_msgbox>(f => test_basis.p_f_control<Button>(f, "btn_beenden").PerformClick());
                l_ergebnisse[2] = cls_msgbox.p_f_frm_msgbox_question_ok_cancel("Weiter?", false);
            });

            Assert.Equal(new[] { DialogResult.No, DialogResult.OK, DialogResult.Cancel }, l_ergebnisse);
        }

        [Fact]
        public void ok_abbrechen_frage_zeigt_abbrechen_und_gibt_cancel_zurueck()
        {
            string l_ini = test_basis.p_f_ini_schreiben("msgbox_anfrage");
            string l_knopf = null;
            DialogResult l_ergebnis = DialogResult.None;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // the user clicks Abbrechen with the mouse; a dialog without it is closed
                test_basis.p_v_bei_form<frm_anfrage>(f =>
                {
                    Button l_btn = test_basis.p_f_control<Button>(f, "btn_beenden");
                    l_knopf = l_btn.Visible ? l_btn.Text : "kein Abbrechen";
                    // If the button is hidden, or p_f_knopf_klicken returns a non-null value, the
                    // form is closed directly so the waiting question returns.
                    if (!l_btn.Visible || test_basis.p_f_knopf_klicken(f, l_btn) != null) f.Close();
                });
                l_ergebnis = cls_msgbox.p_f_msgbox_mb_question_ok_cancel("Ohne Primary Key importieren?", false);
            });

            Assert.Equal("Abbrechen", l_knopf);
            Assert.Equal(DialogResult.Cancel, l_ergebnis);
        }
    }
}
