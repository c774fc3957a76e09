/*
 * Two status codes starting at 1; no member has value 0.
 */
namespace GalbeLor.KVKK.Model.Enums
{
    public enum KvkkOnayDurumTip
    {
        Okundu = 1,
        Okunmadi = 2,
       
    }
}
