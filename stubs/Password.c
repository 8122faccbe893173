/* Stand-in for Password.dll: validausuario4 looks for the line usuario=password in the
   text file baseusuario. Returns 1 if found, 0 if not, -1 if the file can't be opened. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int validausuario4(const char *usuario, const char *password, const char *baseusuario,
                   const char *PasswordSeguridad, char **salida, const char *RutaLog, int Tipo)
{
    char linea[512];
    size_t n = strlen(usuario);
    int resultado = 0;
    FILE *f = fopen(baseusuario, "r");
    if (f == NULL) {
        *salida = strdup("Base de usuarios no encontrada");
        return -1;
    }
    while (fgets(linea, sizeof linea, f) != NULL) {
        linea[strcspn(linea, "\r\n")] = '\0';
        if (strncmp(linea, usuario, n) == 0 && linea[n] == '=') {
            resultado = strcmp(linea + n + 1, password) == 0;
            break;
        }
    }
    fclose(f);
    *salida = strdup(resultado ? "Usuario valido" : "Usuario o password incorrecto");
    return resultado;
}
