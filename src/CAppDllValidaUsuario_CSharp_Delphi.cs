/*
 * Checks a user's credentials by calling a native function in Password.dll and returns its integer
 * result unchanged. Around that call it appends timestamped lines to a log file whose path comes
 * from the "R" appSettings key. StrWrite opens and closes that file on every write.
 */
using System;
using System.Runtime.InteropServices;
using System.Configuration;

namespace CAppDllValidaUsuario_CSharp_Delphi
{
    /// <summary>
    /// Holds the build label written into the log banner; R is never read,
    /// the log path comes from configuration instead.
    /// </summary>
    class Globales
    {
        public static string VersionFecha = "11-Julio-2014";
        public static string R = "";
    }
    class StrWrite
    {
        private string S;
        public StrWrite()
        {
            S = "";
        }
        public StrWrite(string S, string R)
        {
            this.S = S;
        }
        /// <summary>
        /// Appends "current local time-S" to the file at R, creating it if absent. The S field and
        /// the constructor arguments play no part here.
        /// </summary>
        public void WriteStr(string S, string R)
        {
            System.IO.StreamWriter archivo = System.IO.File.AppendText(R);
            archivo.WriteLine(System.DateTime.Now.ToString() + "-" + S);
            archivo.Close();
        }
    }
    public class Program
    {
        /// <summary>
        /// Strings are marshalled as ANSI and the call uses stdcall. The native side fills
        /// outputString_ on return.
        /// </summary>
        [DllImport("Password.dll", EntryPoint = "validausuario4", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int validausuario4(String usuario_,
                 String password_,
                 String baseusuario_,
                 String PasswordSeguridad_,
                 out String outputString_,
                 String RutaLog_,
                 Int32 Tipo);
        public int valida_usuario(String usuario, String password, String baseusuario, String PasswordSeguridad, String RutaLog, Int32 Tipo)
        {
            StrWrite Strtofile = new StrWrite();
            // If the key is missing, R is null and the first WriteStr throws before the native
            // call runs.
            String R = ConfigurationManager.AppSettings["R"];
            Strtofile.WriteStr("* Dll CAppDllValidaUsuario_CSharp_Delphi[Ver." + Globales.VersionFecha+ ".Generó:XYZ].", R);
            // Both passwords are replaced with "****", so only the other parameters reach the log.
            Strtofile.WriteStr("Proceso inicializado.Parametros:" + usuario + "-" + "****" + "-" + baseusuario + "-" + "****" + "-" + RutaLog + "-" + Tipo, R);
            
            Strtofile.WriteStr(usuario + "," + RutaLog, R);
            string salida;
            int resultado = validausuario4(usuario, password, baseusuario, PasswordSeguridad, out salida, RutaLog, Tipo);
            Strtofile.WriteStr("Proceso finalizado.Resultado:" + resultado,R);
            return resultado;
        }
    }
}
