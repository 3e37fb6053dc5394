// Stand-in for the Boo language runtime (Boo.Lang.Runtime.RuntimeServices), which UnityScript's
// compiled code calls for the + of a text and a value.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Joins the two as text.</summary>
        public static string op_Addition(string texto, object valor)
        {
            return texto + valor;
        }
    }
}
