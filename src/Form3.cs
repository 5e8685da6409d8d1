/*
 * Declares ten window classes for the info buttons, whose constructors set only the title. None
 * adds controls or handlers, so each opens as an empty window showing its caption.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // Fenster der Info-Schaltflächen, Titel = Beschriftung der Schaltfläche
    public class Form3 : Form { public Form3() { Text = "Kabel"; } }
    public class Form4 : Form { public Form4() { Text = "Anleitung"; } }
    public class Form5 : Form { public Form5() { Text = "Koppler"; } }
    public class Form6 : Form { public Form6() { Text = "Beispiele"; } }
    public class Form7 : Form { public Form7() { Text = "Antennen"; } }
    public class Form8 : Form { public Form8() { Text = "Lizenz"; } }
    public class Form9 : Form { public Form9() { Text = "Bestellung"; } }
    public class Form10 : Form { public Form10() { Text = "Verluste"; } }
    public class Form11 : Form { public Form11() { Text = "Versionen"; } }
    public class Form12 : Form { public Form12() { Text = "Über"; } }
}
