// Stand-in for the UnityScript.Lang namespace: the scripts import it and call nothing in it.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
    }
}
