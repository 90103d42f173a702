/*
 * Declares an empty public class with no members or behavior.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using log4net;

using wswlib;
using utdlib;


namespace utdman
{
    public class WebBrowserOp {
         
    }
}
