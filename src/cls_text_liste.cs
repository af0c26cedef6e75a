using System;

namespace ns_gartaria {
    internal class cls_text_liste : System.Collections.Generic.List<String> {
        internal cls_text_liste() { }

        // zusätzlich bauen wir eine eigene hinzufügfunktion
        internal void p_v_add(String l_item) {
            cls_startwerte.p_v_minimal();

            if (string.IsNullOrEmpty(l_item))
                return;

            // wir ergänzen vor die Meldung automatisch einen Zeitstempel
            // und fügen danach eine Leerzeile hinzu
            l_item = string.Format(@"{0:dd.MM.yyyy HH:mm:ss} - {1}", DateTime.Now, l_item);

            // die Methode Add ist von List<String>
            // also der Basisklasse übernommen
            Add(l_item);
            Add(string.Empty);
        }
    }
}
