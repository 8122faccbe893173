/*
 * Calls valida_usuario with a matching and a mismatched user/password pair written to usuarios.txt
 * and expects 1 and 0 back. It then reads the log file named by the "R" app setting and checks the
 * start and result entries, with the password and fourth argument masked.
 */
using System.Configuration;
using System.IO;
using Xunit;

public class ValidaUsuarioTests
{
    [Fact]
    public void ValidaUsuario_DevuelveElCodigoYRegistraSinPasswords()
    {
        string R = ConfigurationManager.AppSettings["R"];
        // Clears the log first so the later assertions see only this run's entries.
        File.Delete(R);
        File.WriteAllText("usuarios.txt", "ana=clave1\npedro=clave2\n");
        var programa = new CAppDllValidaUsuario_CSharp_Delphi.Program();

        Assert.Equal(1, programa.valida_usuario("pedro", "clave2", "usuarios.txt", "seguridad", "ruta", 4));
        Assert.Equal(0, programa.valida_usuario("ana", "mala", "usuarios.txt", "seguridad", "ruta", 4));

        string log = File.ReadAllText(R);
        // Parameters are joined with '-', and the second and fourth are shown as ****.
        Assert.Contains("Proceso inicializado.Parametros:pedro-****-usuarios.txt-****-ruta-4", log);
        Assert.Contains("Proceso finalizado.Resultado:1", log);
        Assert.Contains("Proceso finalizado.Resultado:0", log);
        Assert.DoesNotContain("clave2", log);
        Assert.DoesNotContain("seguridad", log);
    }
}
