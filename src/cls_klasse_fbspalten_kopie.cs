using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;

namespace ns_gartaria
{
	// Es folgen Klassen zur Speicherung von gesicherten FB-Objektspalten- und -triggereigenschaften
	//
	// FB-Fremdschlüssel- und Indizesspalten = Kopie mit ursprünglichem Instanznamen
	//
	[Serializable]
	class cls_fb_spalten_kopie
	{
		internal string p_instanz { get; set; } = null;
		internal cls_liste_fb_spalten p_fb_spalten_kopie { get; set; } = null;           // List<cls_fb_spalte>
	}
	[Serializable]
	class cls_fb_spalte_kopie
	{
		internal string p_instanz { get; set; } = null;
		internal cls_fb_spalte p_fb_spalte_kopie { get; set; } = null;
	}
	[Serializable]
	class cls_fb_trigger_kopie
	{
		internal string p_instanz { get; set; } = null;
		internal cls_fb_trigger p_fb_trigger_kopie { get; set; } = null;
	}
}
