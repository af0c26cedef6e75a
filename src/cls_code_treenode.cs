/*
 * Builds and maintains the WinForms TreeNode hierarchy that shows Firebird database connections
 * and their schema objects. p_f_tn_generieren is the central factory: it turns a tn_typ value and
 * a source object into a node with Name, Text, detail children and a Tag that points back at the
 * object. The add method uses it to create a database node, stores that node on the database
 * object and attaches it to a parent node, either directly or through the p_frm_datenbanken form's
 * Invoke. The remove method finds the node again among the parent's direct children by the same
 * alias and database values the factory used for Name and Text. Each method reports failures
 * through p_f_err, tagged with a running step number, and shares the stop flag
 * p_eigenschaften.p_stop, which the methods here test after each check or nested call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using static ns_gartaria.cls_statics;
using static ns_gartaria.cls_try;
using static ns_gartaria.cls_stop;
using static ns_gartaria.cls_texte;
using static ns_gartaria.cls_konvertierung;

namespace ns_gartaria
{
	/// <summary>
	/// Holds only static helpers; any state they share lives in p_eigenschaften, not in this class.
	/// </summary>
	class cls_code_treenode
	{
		/// <summary>
		/// Runs three null checks in order: the database object, its connection string builder,
		/// then its tree node. Each check is tagged with the step number li (1, 2, 3), so the
		/// message from p_f_err shows which one failed. The return tests the shared p_stop flag
		/// rather than the local condition, so whether a failed check ends the method depends on
		/// what p_f_err returns.
		/// </summary>
		internal static void p_v_tn_backgroundcolor_einstellen(cls_fb_datenbank l_fb_datenbank)
		{
			cls_startwerte.p_v_default();

			int li = 0;

			li += 1;
			if ((l_fb_datenbank == null))
				p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
			if (p_eigenschaften.p_stop) return;

			li += 1;
			if ((l_fb_datenbank.p_fb_connection_string_builder == null))
				p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
			if (p_eigenschaften.p_stop) return;

			li += 1;
			if ((l_fb_datenbank.p_tn_fb_datenbank == null))
				p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
			if (p_eigenschaften.p_stop) return;
		}

		/// <summary>
		/// Returns true when the database node was generated and the attach step either succeeded
		/// or was skipped by one of the form-state cases below. Returns false when an argument is
		/// null, generation yields no node, or the Invoke onto the form fails.
		/// </summary>
		internal static bool p_f_tn_fb_datenbank_hinzufuegen(cls_fb_datenbank l_fb_datenbank, TreeNode p_tn_fb_datenbanken)
		{
			cls_startwerte.p_v_default();

			TreeNode l_tn_fb_datenbank = null;
			bool lo_return = false;

			bool block1 = false; bool block2 = false;

			bool lb_invoked = false;

			// Counts Invoke attempts and tags the exception message with that count, separately
			// from the step counter li.
			int li_inv_close = 0;
			int li = 0;

			lo_return = false;

			// A while loop used as a breakable block. It runs once: a failed check leaves through
			// break with p_stop set, and otherwise block1 = false ends it.
			block1 = true;
			while (block1)
			{
				li += 1;
				if ((l_fb_datenbank == null))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				li += 1;
				if ((p_tn_fb_datenbanken == null))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				block1 = false;
			}

			// The construction block runs only if validation left p_stop false.
			if (p_eigenschaften.p_stop)
				block2 = false;
			else
				block2 = true;

			while (block2)
			{
				l_tn_fb_datenbank = null;
				// No table argument is passed, so the factory receives null for
				// l_fb_tabelle_basis.
				l_tn_fb_datenbank = p_f_tn_generieren(l_fb_datenbank, pc_enum.tn_typ.datenbank);

				li += 1;
				if ((l_tn_fb_datenbank == null))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				// The node is stored on the database object before any attach. The reference is
				// set even when the attach below is skipped or fails.
				l_fb_datenbank.p_tn_fb_datenbank = l_tn_fb_datenbank;

				// If the form is null, or it is visible but not Created or not CanSelect, nothing
				// is attached and the method still returns true. Only a hidden form or a
				// selectable visible form leads to an add.
				if (!(p_eigenschaften.p_frm_datenbanken == null))
				{
					if (!(p_eigenschaften.p_frm_datenbanken.Visible))
					{
						// With the form hidden, the node goes straight into the parent's Nodes on
						// the calling thread. The tree view is repainted only if the parent
						// already belongs to one.
						p_tn_fb_datenbanken.Nodes.Add(l_tn_fb_datenbank);
						if (!(p_tn_fb_datenbanken.TreeView == null))
							p_tn_fb_datenbanken.TreeView.Refresh();
					}
					else
					{
						if (!(p_eigenschaften.p_frm_datenbanken.Created))
						{

						}
						else
						{
							if (!(p_eigenschaften.p_frm_datenbanken.CanSelect))
							{

							}
							else
							{
								try
								{
									li_inv_close += 1;
									lb_invoked = false;
									// Invoke runs the delegate on the form's thread and blocks
									// until it returns. Because of that, clearing
									// l_tn_fb_datenbank at the end of the method cannot affect the
									// node the lambda captured.
									p_eigenschaften.p_frm_datenbanken.Invoke(new MethodInvoker(() => p_eigenschaften.p_frm_datenbanken.p_v_trv_node_hinzufuegen(l_tn_fb_datenbank)));
									lb_invoked = true;
								}
								catch (Exception ex)
								{
									// The exception is only logged and its p_f_err result is not
									// stored. lb_invoked stays false, so the check that follows
									// sets p_stop and the method returns false.
									p_f_err(ex, true, true, false, string.Format("{0}", li_inv_close));
								}

								li += 1;
								if (!(lb_invoked))
									p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
								if (p_eigenschaften.p_stop) break;
							}
						}
					}
				}

				lo_return = true;

				block2 = false;
			}

			l_tn_fb_datenbank = null;

			return lo_return;
		}

		/// <summary>
		/// Removes the node of one database from the direct children of p_tn_fb_datenbanken and
		/// refreshes the tree view. Returns false, with nothing removed, if either argument is null
		/// or no child matches.
		/// </summary>
		internal static bool p_f_tn_fb_datenbank_entfernen(cls_fb_datenbank l_fb_datenbank, TreeNode p_tn_fb_datenbanken)
		{
			cls_startwerte.p_v_default();

			TreeNode l_tn_node = null;
			TreeNode l_tn_fb_datenbank = null;

			int li_count = 0;
			bool lo_return = false;

			int li = 0;
			int li_i = 0;

			bool block1 = false, block2 = false;

			lo_return = false;

			block2 = true;
			while (block2)
			{
				li += 1;
				if ((l_fb_datenbank == null))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				li += 1;
				if ((p_tn_fb_datenbanken == null))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				block1 = true;
				while (block1)
				{

					l_tn_fb_datenbank = null;
					li_count = 0;
					// Only direct children are searched. A database node nested deeper is never
					// found.
					li_count = p_tn_fb_datenbanken.Nodes.Count;
					li_i = 0;
					for (li_i = 0; li_i < li_count; li_i++)
					{
						l_tn_node = null;
						l_tn_node = p_tn_fb_datenbanken.Nodes[li_i];
						// Each child is tested against three rules in order: Name equals the alias
						// (only when an alias is set), Text equals the Database path, or Text
						// contains it. The first child that meets any rule is taken. Because all
						// three rules are tried per child, an earlier child that only contains the
						// path wins over a later exact match.
						if (!string.IsNullOrEmpty(l_fb_datenbank.p_fb_alias) && (l_tn_node.Name == l_fb_datenbank.p_fb_alias))
						{
							l_tn_fb_datenbank = l_tn_node;
							break;
						}
						if ((l_tn_node.Text == l_fb_datenbank.p_fb_connection_string_builder.Database))
						{
							l_tn_fb_datenbank = l_tn_node;
							break;
						}
						// The containment test catches nodes whose text the factory prefixed with
						// the data source. For example, DataSource "localhost" and Database
						// "C:\db\a.fdb" give the text "localhost:C:\db\a.fdb". The exact
						// comparison fails there, but Contains matches.
						if (l_tn_node.Text.Contains(l_fb_datenbank.p_fb_connection_string_builder.Database))
						{
							l_tn_fb_datenbank = l_tn_node;
							break;
						}
					}
					li_i = 0;

					// ReSharper disable once RedundantIfElseBlock
					if (p_eigenschaften.p_stop)
						break;

					li += 1;
					// No match is reported as an error; p_stop then decides that the method leaves
					// without removing anything.
					if ((l_tn_fb_datenbank == null))
						p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
					if (p_eigenschaften.p_stop) break;

					p_tn_fb_datenbanken.Nodes.Remove(l_tn_fb_datenbank);
					if (!(p_tn_fb_datenbanken.TreeView == null))
						p_tn_fb_datenbanken.TreeView.Refresh();

					lo_return = true;

					block1 = false;
				}
				block2 = false;
			}

			l_tn_fb_datenbank = null;
			l_tn_node = null;

			return lo_return;
		}

		/// <summary>
		/// Sets a node's Text to its Name followed by its current child count in parentheses. A
		/// node named "Domains" with 3 children becomes "Domains (3)".
		/// </summary>
		internal static void p_v_tn_text_aktualisieren(TreeNode l_treenode)
		{
			cls_startwerte.p_v_default();

			string ls_text = null;
			int li_count = 0;

			p_eigenschaften.p_dummy = "hier nicht";

			int li = 0;

			li += 1;
			if ((l_treenode == null))
				p_eigenschaften.p_stop = p_f_err(false, false, false, string.Format("{0}", li));
			// The method returns on a null node whatever p_f_err returned, because this line tests
			// the node itself rather than p_stop.
			if ((l_treenode == null)) return;

			ls_text = string.Empty;
			ls_text = l_treenode.Name;

			li_count = 0;
			// The count is read once, so the text is a snapshot. Callers must run this method
			// again after adding or removing children to keep the number right.
			li_count = l_treenode.Nodes.Count;

			// ReSharper disable once InvertIf
			if (!(li_count < 0))
			{
				ls_text += p_f_format(new object[] { " ({0})", li_count });
				// If p_stop is set after formatting, Text keeps its old value.
				if (p_eigenschaften.p_stop) return;
			}
			l_treenode.Text = ls_text;
		}

		/// <summary>
		/// Maps l_tn_typ to a freshly built node and returns it. Returns null if validation fails,
		/// if a branch breaks out, or if construction throws. On success, Tag holds l_object.
		/// </summary>
		internal static TreeNode p_f_tn_generieren(object l_object, pc_enum.tn_typ l_tn_typ, cls_fb_tabelle_basis l_fb_tabelle_basis = null)
		{
			cls_startwerte.p_v_default();

			cls_fb_datenbank l_fb_datenbank = null;
			cls_fb_user_tabelle l_fb_user_tabelle = null;
			cls_fb_system_tabelle l_fb_system_tabelle = null;
			cls_fb_view l_fb_view = null;
			cls_fb_spalte l_fb_spalte = null;
			cls_fb_domain l_fb_domain = null;
			cls_fb_exception l_fb_exception = null;
			cls_fb_function l_fb_function = null;
			cls_fb_generator l_fb_generator = null;
			cls_fb_procedure l_fb_procedure = null;
			cls_fb_role l_fb_role = null;
			cls_fb_trigger l_fb_trigger = null;

			cls_fb_parameter l_fb_parameter = null;

			TreeNode l_treenode = null;
			TreeNode l_tn_treenode = null;
			TreeNode l_tn_treenode1 = null;

			string ls_text = null;
			string ls_data_source = null;
			string ls_database = null;

			int li_anzahl = 0;
			bool lo_return = false;

			TreeNode lo_treenode_erg = null;

			int li_try = 0;
			int li = 0;
			int li_i = 0;
			int li_j = 0;

			bool block1 = false, block2 = false;

			lo_treenode_erg = null;

			// l_object must be non-null for every type, including none, datenbanken and the group
			// types whose branches never read it.
			block1 = true;
			while (block1)
			{
				li += 1;
				if ((l_object == null))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				li += 1;
				// Unlike the other checks, this one passes false as the first argument, but the
				// result of p_f_err still becomes p_stop. Whether a missing table ends generation
				// is therefore decided by p_f_err; the add and recursive calls in this class never
				// pass a table.
				if ((l_fb_tabelle_basis == null))
					p_eigenschaften.p_stop = p_f_err(false, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;

				block1 = false;
			}

			if (p_eigenschaften.p_stop)
				block2 = false;
			else
				block2 = true;

			while (block2)
			{
				l_treenode = null;
				l_treenode = new TreeNode();

				// A break inside this try leaves the while loop at once and skips the Tag and
				// result assignment below, so the method returns null. In that case the lo_return
				// check below, with its error report, does not run either.
				try
				{
					li_try += 1;
					lo_return = false;

					// A tn_typ value that no branch handles still reaches lo_return = true and
					// yields a node with empty Name and Text.
					if (l_tn_typ == pc_enum.tn_typ.none)
					{
						l_treenode.Text = "dummy";
						l_treenode.Name = "dummy";
					}
					else if (l_tn_typ == pc_enum.tn_typ.abhaengigkeiten)
					{
						l_treenode.Name = "Abhängigkeiten";
						// Group nodes are created empty, so their text ends up as their name with
						// "(0)"; for example, "Abhängigkeiten (0)".
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}

					else if (l_tn_typ == pc_enum.tn_typ.datenbank)
					{
						l_fb_datenbank = null;
						// The conversion result is null-checked; a null ends generation through
						// p_stop.
						l_fb_datenbank = p_f_object_als_fb_datenbank(l_object);

						li += 1;
						if ((l_fb_datenbank == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						ls_data_source = string.Empty;
						ls_data_source = l_fb_datenbank.p_fb_connection_string_builder.DataSource;

						ls_database = string.Empty;
						ls_database = l_fb_datenbank.p_fb_connection_string_builder.Database;

						// For Default server type with no alias, DataSource "localhost" and
						// Database "C:\db\a.fdb" give "localhost:C:\db\a.fdb". If Database already
						// starts with "localhost", it is used unchanged. With an alias "main", the
						// text is "localhost:main".
						if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)
						{
							if (!string.IsNullOrEmpty(l_fb_datenbank.p_fb_alias))
							{
								l_treenode.Text = ls_data_source + ":" + l_fb_datenbank.p_fb_alias;
							}
							else
							{
								if (!string.IsNullOrEmpty(ls_data_source))
								{
									if (ls_database.StartsWith(ls_data_source))
										l_treenode.Text = string.Concat(ls_database);
									else
										l_treenode.Text = (ls_data_source + ":") + ls_database;
								}
								else
									l_treenode.Text = (ls_data_source + ":") + ls_database;
							}
						}
						else if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Embedded)
						{
							if (!string.IsNullOrEmpty(l_fb_datenbank.p_fb_alias))
							{
								l_treenode.Text = l_fb_datenbank.p_fb_alias;
							}
							else
							{
								l_treenode.Text = ls_database;
							}
						}

						// Name is the alias when one is set, otherwise the Database path. This is
						// the value the remove method's first rule compares against.
						if (!string.IsNullOrEmpty(l_fb_datenbank.p_fb_alias))
						{
							l_treenode.Name = l_fb_datenbank.p_fb_alias;
						}
						else
						{
							l_treenode.Name = l_fb_datenbank.p_fb_connection_string_builder.Database;
						}
					}
					else if (l_tn_typ == pc_enum.tn_typ.datenbanken)
					{
						// Builds the fixed root with three action entries. Each entry's Name
						// equals its Text, so Nodes can find them by key.
						l_treenode.Text = "Datenbanken";
						l_treenode.Name = "Datenbanken";

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();
						l_tn_treenode.Text = "Datenbank erstellen ...";
						l_tn_treenode.Name = "Datenbank erstellen ...";
						l_tn_treenode.ToolTipText = "Mit dieser Funktion kann man eine lokale Datenbank Datei anlegen (Embedded).";
						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();
						l_tn_treenode.Text = "Datenbank Verbindung definieren ...";
						l_tn_treenode.Name = "Datenbank Verbindung definieren ...";
						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();
						l_tn_treenode.Text = "Lokale Datenbank Datei registrieren (Embedded) ...";
						l_tn_treenode.Name = "Lokale Datenbank Datei registrieren (Embedded) ...";
						l_treenode.Nodes.Add(l_tn_treenode);
					}
					else if (l_tn_typ == pc_enum.tn_typ.domain)
					{
						l_fb_domain = null;
						l_fb_domain = p_f_object_als_fb_domain(l_object);

						li += 1;
						if ((l_fb_domain == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_domain.p_name;
						l_treenode.Text = l_fb_domain.p_name;

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						// Detail children are labelled "catalog column: value", with Name equal to
						// Text. A domain whose p_size is 10 gets a child "RDB$FIELD_LENGTH: 10".
						ls_text = "RDB$FIELD_TYPE" + ": " + l_fb_domain.p_typ.Trim();
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$FIELD_LENGTH" + ": " + l_fb_domain.p_size;
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$FIELD_SCALE" + ": " + l_fb_domain.p_scale;
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);
					}
					else if (l_tn_typ == pc_enum.tn_typ.domains)
					{
						l_treenode.Name = "Domains";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.exception)
					{
						l_fb_exception = null;
						l_fb_exception = p_f_object_als_fb_exception(l_object);

						li += 1;
						if ((l_fb_exception == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_exception.p_name;
						l_treenode.Text = l_fb_exception.p_name;

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$MESSAGE" + ": " + l_fb_exception.p_meldung.Trim();
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);
					}
					else if (l_tn_typ == pc_enum.tn_typ.exceptions)
					{
						l_treenode.Name = "Exceptions";
						p_v_tn_text_aktualisieren(l_treenode);

						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.function)
					{
						l_fb_function = null;
						l_fb_function = p_f_object_als_fb_function(l_object);

						li += 1;
						if ((l_fb_function == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_function.p_name;
						l_treenode.Text = l_fb_function.p_name;

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$MODULE_NAME" + ": " + l_fb_function.p_modul_name.Trim();
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$ENTRYPOINT" + ": " + l_fb_function.p_entry_point.Trim();
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);
					}
					else if (l_tn_typ == pc_enum.tn_typ.functions)
					{
						l_treenode.Name = "Funktionen";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.generator)
					{
						l_fb_generator = null;
						l_fb_generator = p_f_object_als_fb_generator(l_object);

						li += 1;
						if ((l_fb_generator == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_generator.p_name;
						l_treenode.Text = l_fb_generator.p_name;
					}
					else if (l_tn_typ == pc_enum.tn_typ.generatoren)
					{
						l_treenode.Name = "Generatoren";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.procedure)
					{
						l_fb_procedure = null;
						l_fb_procedure = p_f_object_als_fb_procedure(l_object);

						li += 1;
						if ((l_fb_procedure == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_procedure.p_name;
						l_treenode.Text = l_fb_procedure.p_name;

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						// The whole procedure source becomes the label of a single child node.
						ls_text = "RDB$PROCEDURE_SOURCE" + ": " + l_fb_procedure.p_procedure_source.Trim();
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$OWNER_NAME" + ": " + l_fb_procedure.p_owner_name.Trim();
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$PROCEDURE_ID" + ": " + l_fb_procedure.p_id;
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						// The header's count comes from p_input, while the child nodes under it
						// come from the p_input_parameter list.
						ls_text = p_f_format(new object[] { "Eingabe Parameter ({0})", l_fb_procedure.p_input });

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						li_anzahl = 0;
						li_anzahl = l_fb_procedure.p_input_parameter.Count;
						li_i = 0;
						for (li_i = 0; li_i < li_anzahl; li_i++)
						{
							l_fb_parameter = null;
							l_fb_parameter = l_fb_procedure.p_input_parameter[li_i];

							l_tn_treenode1 = null;
							l_tn_treenode1 = new TreeNode();

							ls_text = string.Empty;
							// Each parameter becomes "name - type"; for example, "ID - INTEGER".
							ls_text = (l_fb_parameter.p_name + " - ") + l_fb_parameter.p_typ;

							l_tn_treenode1.Name = ls_text;
							l_tn_treenode1.Text = ls_text;

							l_tn_treenode.Nodes.Add(l_tn_treenode1);
						}
						li_i = 0;
						// ReSharper disable once RedundantIfElseBlock
						if (p_eigenschaften.p_stop)
							break;

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = p_f_format(new object[] { "Ausgabe Parameter ({0})", l_fb_procedure.p_output });

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);

						li_anzahl = 0;
						li_anzahl = l_fb_procedure.p_output_parameter.Count;
						li_j = 0;
						for (li_j = 0; li_j < li_anzahl; li_j++)
						{
							l_fb_parameter = null;
							l_fb_parameter = l_fb_procedure.p_output_parameter[li_j];

							l_tn_treenode1 = null;
							l_tn_treenode1 = new TreeNode();

							ls_text = string.Empty;
							ls_text = (l_fb_parameter.p_name + " - ") + l_fb_parameter.p_typ;

							l_tn_treenode1.Name = ls_text;
							l_tn_treenode1.Text = ls_text;

							l_tn_treenode.Nodes.Add(l_tn_treenode1);
						}
						li_j = 0;

						// ReSharper disable once RedundantIfElseBlock
						if (p_eigenschaften.p_stop)
							break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.procedures)
					{
						l_treenode.Name = "Prozeduren";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.role)
					{
						l_fb_role = null;
						l_fb_role = p_f_object_als_fb_role(l_object);

						li += 1;
						if ((l_fb_role == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_role.p_name;
						l_treenode.Text = l_fb_role.p_name;

						l_tn_treenode = null;
						l_tn_treenode = new TreeNode();

						ls_text = string.Empty;
						ls_text = "RDB$OWNER_NAME" + ": " + l_fb_role.p_owner_name;
						ls_text = ls_text.Trim();

						l_tn_treenode.Name = ls_text;
						l_tn_treenode.Text = ls_text;

						l_treenode.Nodes.Add(l_tn_treenode);
					}
					else if (l_tn_typ == pc_enum.tn_typ.roles)
					{
						l_treenode.Name = "Rollen";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.trigger)
					{
						l_fb_trigger = null;
						l_fb_trigger = p_f_object_als_fb_trigger(l_object);

						li += 1;
						if ((l_fb_trigger == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_trigger.p_name;
						l_treenode.Text = l_fb_trigger.p_name;

						// Trigger details are added only for non-empty values, so a trigger node
						// has between zero and three children.
						if (!string.IsNullOrEmpty(l_fb_trigger.p_relation))
						{
							l_tn_treenode = null;
							l_tn_treenode = new TreeNode();

							ls_text = string.Empty;
							ls_text = "RDB$RELATION_NAME" + ": " + l_fb_trigger.p_relation.Trim();
							ls_text = ls_text.Trim();

							l_tn_treenode.Name = ls_text;
							l_tn_treenode.Text = ls_text;

							l_treenode.Nodes.Add(l_tn_treenode);
						}

						if (!string.IsNullOrEmpty(l_fb_trigger.p_source))
						{
							l_tn_treenode = null;
							l_tn_treenode = new TreeNode();

							ls_text = string.Empty;
							ls_text = "RDB$TRIGGER_SOURCE" + ": " + l_fb_trigger.p_source.Trim();
							ls_text = ls_text.Trim();

							l_tn_treenode.Name = ls_text;
							l_tn_treenode.Text = ls_text;

							l_treenode.Nodes.Add(l_tn_treenode);
						}

						if (!string.IsNullOrEmpty(l_fb_trigger.p_fb_generator_name))
						{
							l_tn_treenode = null;
							l_tn_treenode = new TreeNode();

							ls_text = string.Empty;
							ls_text = "RDB$GENERATOR_NAME" + ": " + l_fb_trigger.p_fb_generator_name.Trim();
							ls_text = ls_text.Trim();

							l_tn_treenode.Name = ls_text;
							l_tn_treenode.Text = ls_text;

							l_treenode.Nodes.Add(l_tn_treenode);
						}
					}
					else if (l_tn_typ == pc_enum.tn_typ.triggers)
					{
						l_treenode.Name = "Trigger";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}
					else if (l_tn_typ == pc_enum.tn_typ.spalte)
					{
						l_fb_spalte = null;
						l_fb_spalte = p_f_object_als_fb_spalte(l_object);

						li += 1;
						if ((l_fb_spalte == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_spalte.p_ColumnName;
						l_treenode.Text = l_fb_spalte.p_ColumnName;
					}
					else if (l_tn_typ == pc_enum.tn_typ.spalte_hinzufuegen)
					{
						l_treenode.Text = "Spalte hinzufügen ...";
						l_treenode.Name = "Spalte hinzufügen ...";
					}
					else if (l_tn_typ == pc_enum.tn_typ.system_tabelle)
					{
						l_fb_system_tabelle = null;
						l_fb_system_tabelle = p_f_object_als_fb_system_tabelle(l_object);

						li += 1;
						if ((l_fb_system_tabelle == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_treenode.Name = l_fb_system_tabelle.p_name;
						l_treenode.Text = l_fb_system_tabelle.p_name;
					}
					else if (l_tn_typ == pc_enum.tn_typ.system_tabellen)
					{
						l_treenode.Name = "System Tabellen";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}

					else if (l_tn_typ == pc_enum.tn_typ.user_tabelle)
					{
						l_fb_user_tabelle = null;
						l_fb_user_tabelle = p_f_object_als_fb_user_tabelle(l_object);

						li += 1;
						if ((l_fb_user_tabelle == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_tn_treenode1 = null;
						// The recursive call builds the "Spalte hinzufügen ..." entry as the
						// table's first child. Its Tag will be the same table object.
						l_tn_treenode1 = p_f_tn_generieren(l_fb_user_tabelle, pc_enum.tn_typ.spalte_hinzufuegen);

						if (p_eigenschaften.p_stop) break;

						l_treenode.Nodes.Add(l_tn_treenode1);

						l_treenode.Name = l_fb_user_tabelle.p_name;
						l_treenode.Text = l_fb_user_tabelle.p_name;
					}
					else if (l_tn_typ == pc_enum.tn_typ.user_tabellen)
					{
						l_treenode.Name = "Anwender Tabellen";
						p_v_tn_text_aktualisieren(l_treenode);
						if (p_eigenschaften.p_stop) break;
					}

					else if (l_tn_typ == pc_enum.tn_typ.view)
					{
						l_fb_view = null;
						l_fb_view = p_f_object_als_fb_view(l_object);

						li += 1;
						if ((l_fb_view == null))
							p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
						if (p_eigenschaften.p_stop) break;

						l_tn_treenode1 = null;
						// A view gets a single child named "dummy", built by the recursive call
						// with type none.
						l_tn_treenode1 = p_f_tn_generieren(l_fb_view, pc_enum.tn_typ.none);

						if (p_eigenschaften.p_stop)
							break;

						l_treenode.Nodes.Add(l_tn_treenode1);

						l_treenode.Name = l_fb_view.p_name;
						l_treenode.Text = l_fb_view.p_name;
					}
					else if (l_tn_typ == pc_enum.tn_typ.views)
					{
						l_treenode.Name = "Abfragen";
						p_v_tn_text_aktualisieren(l_treenode);

						if (p_eigenschaften.p_stop) break;
					}

					lo_return = true;
				} // try
				catch (Exception ex)
				{
					// The exception is only logged. lo_return stays false, so the check below
					// reports it with step li and sets p_stop.
					p_f_err(ex, true, true, false, string.Format("{0}", li_try));
				}

				li += 1;
				if (!(lo_return))
					p_eigenschaften.p_stop = p_f_err(true, true, false, string.Format("{0}", li));
				if (p_eigenschaften.p_stop) break;
				// Tag is set only on success and links the node back to the object it was built
				// from.
				l_treenode.Tag = l_object;

				lo_treenode_erg = l_treenode;

				block2 = false;
			}

			l_fb_datenbank = null;
			l_fb_user_tabelle = null;
			l_fb_system_tabelle = null;
			l_fb_view = null;
			l_fb_spalte = null;
			l_fb_domain = null;
			l_fb_exception = null;
			l_fb_function = null;
			l_fb_generator = null;
			l_fb_procedure = null;
			l_fb_role = null;
			l_fb_trigger = null;
			l_fb_parameter = null;

			l_treenode = null;
			l_tn_treenode = null;
			l_tn_treenode1 = null;

			return lo_treenode_erg;
		}
	}
}
