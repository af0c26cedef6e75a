/*
 * Asks the user for a version, a name and a password in the frm_datenbank_anmeldung dialog, then
 * deletes that user through cls_code_anwender.p_f_anwender_loeschen. p_v_thread_start_async resets
 * the private properties, runs the dialog step pr_v_task_start_action_async and then reads back
 * the dialog result and the texts that step stored in the same properties. A dialog closed without
 * OK sets the shared p_abbruch flag, and nothing is deleted. Failures set the shared p_stop flag
 * through cls_stop or cls_try.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ns_gartaria
{
	internal class cls_async_thread_frm_anwender_loeschen
	{
		/// <summary>
		/// The only await is on an already completed task, so the dialog and the deletion both run
		/// synchronously on the caller's thread.
		/// </summary>
		internal async Task p_v_thread_start_async(ns_gartaria.cls_fb_datenbank l_fb_datenbank)
		{
			cls_startwerte.p_v_default();

			Task l_task = null;
			bool l_ausfuehrung = false;
			bool l_ausfuehrung_try = false;
			int l_zhl_try = 0;
			int l_zhl_stop = 0;
			byte l_ausfuehren = 0;
			byte l_schritt_01 = 0;
			l_ausfuehren = 1;

			l_schritt_01 = 1;
			// The loop body runs at most once, and every outcome leaves it by break, so all paths
			// reach the task disposal below.
			while (l_schritt_01 == l_ausfuehren)
			{
				// The properties are reset on each call, so values from an earlier run cannot
				// reach the delete call.
				pr_fb_datenbank = null;
				pr_fb_datenbank = l_fb_datenbank;
				pr_fb_version = string.Empty;
				pr_name = string.Empty;
				pr_passwort = string.Empty;                

				try
				{
					l_zhl_try = checked(l_zhl_try + 1);
					l_ausfuehrung_try = false;
					l_task = null;
					// This shows the dialog modally and fills pr_dialog_result and the texts; an
					// exception here is caught below and reported with tag 1.
					pr_v_task_start_action_async();
					l_task = Task.FromResult(true);
					await l_task;
					l_ausfuehrung_try = true;
				}
				catch (Exception l_ex)
				{
					cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", 1));
				}
				l_zhl_stop = checked(l_zhl_stop + 1);
				if (!l_ausfuehrung_try)
				{
					cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
				}
				if (cls_statics.p_eigenschaften.p_stop)
				{
					break;
				}
				// Cancel, or a failed initialisation that left None, ends the run without
				// deleting.
				if (pr_dialog_result != DialogResult.OK)
				{
					l_ausfuehren = 0;
					break;
				}

				l_ausfuehrung = false;
				l_ausfuehrung = cls_code_anwender.p_f_anwender_loeschen(pr_fb_datenbank, pr_fb_version, pr_name);
				l_zhl_stop = checked(l_zhl_stop + 1);
				if (!l_ausfuehrung)
				{
					cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
				}
				if (cls_statics.p_eigenschaften.p_stop)
				{
					break;
				}
				break;
			}
			l_schritt_01 = 0;
			l_task = cls_dispose.p_f_dispose_task(l_task);
		}
		/// <summary>
		/// Creates the login form, initialises it in anwender_loeschen mode and shows it modally;
		/// only on OK does it copy the version, name and password texts into the properties.
		/// </summary>
		private void pr_v_task_start_action_async()
		{
			cls_startwerte.p_v_default();

			bool l_ausfuehrung = false;
			int l_zhl_stop = 0;
			byte l_ausfuehren = 0;
			byte l_schritt_01 = 0;
			l_ausfuehren = 1;
			l_schritt_01 = 1;
			while (l_schritt_01 == l_ausfuehren)
			{
				pr_frm_datenbank_anmeldung = null;
				using (frm_datenbank_anmeldung lform_anmeldung = new frm_datenbank_anmeldung())
				{
					pr_frm_datenbank_anmeldung = lform_anmeldung;

					l_ausfuehrung = false;
					// If initialisation fails, p_stop is set and pr_dialog_result stays None, so
					// the caller skips the deletion.
					l_ausfuehrung = pr_frm_datenbank_anmeldung.p_f_initialisieren(pr_fb_datenbank, pc_enum.frm_datenbank_anmeldung_modus.anwender_loeschen);
					if (!l_ausfuehrung)
					{
						l_zhl_stop = checked(l_zhl_stop + 1);
						cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
						pr_dialog_result = DialogResult.None;
						break;
					}
					pr_frm_datenbank_anmeldung.p_frm_titel = "GartaRia - Anwender";
					cls_statics.p_eigenschaften.p_abbruch = false;
					pr_dialog_result = DialogResult.None;
					pr_dialog_result = pr_frm_datenbank_anmeldung.ShowDialog();
				}
				if (pr_dialog_result != DialogResult.OK)
				{
					cls_statics.p_eigenschaften.p_abbruch = true;
					l_ausfuehren = 0;
					break;
				}

				pr_fb_version = pr_frm_datenbank_anmeldung.p_uc_cob_liste_version.p_textbox.Text;
				pr_name = pr_frm_datenbank_anmeldung.p_tb_name.Text;
				pr_passwort = pr_frm_datenbank_anmeldung.p_tb_passwort.Text;
				break;
			}
			l_schritt_01 = 0;
			if (!pr_frm_datenbank_anmeldung.IsDisposed)
			{
				try
				{
					l_zhl_stop = checked(l_zhl_stop + 1);
					pr_frm_datenbank_anmeldung.Close();
					pr_frm_datenbank_anmeldung.Dispose();
				}
				catch (System.Exception ex)
				{
					cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format("{0}", l_zhl_stop));
				}
			}
			pr_frm_datenbank_anmeldung = null;
		}
		/// <summary>
		/// These properties are the state shared by the two methods: the dialog step writes the
		/// result and the texts, and p_v_thread_start_async reads them.
		/// </summary>
		private frm_datenbank_anmeldung pr_frm_datenbank_anmeldung { get; set; } = null;
		private ns_gartaria.cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
		private System.Windows.Forms.DialogResult pr_dialog_result { get; set; } = System.Windows.Forms.DialogResult.None;
		private string pr_fb_version { get; set; } = null;
		private string pr_name { get; set; } = null;
		private string pr_passwort { get; set; } = null;
	}
}
