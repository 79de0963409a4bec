/*
 * Runs the AltaDomicilio window as the application's only form, on a single-threaded apartment
 * thread.
 */
using System;
using System.Windows.Forms;

namespace RemitoProcesoXML
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Domicilio.AltaDomicilio());
        }
    }
}
