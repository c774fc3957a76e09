/*
 * Maps to TblKVKKSozlesmeTanim a record of Kodu, Baslik, Icerik, edit and publish fields, and
 * KVKKMi and RevizyonYapildi flags.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblKVKKSozlesmeTanim")]
    public class SozlesmeTanim:ModelBase
    {
        public string Kodu { get; set; }
        /// <summary>
        /// An integer value, not a reference to the BelgeTip class.
        /// </summary>
        public int BelgeTip { get; set; }
        public string Baslik { get; set; }
        public string Icerik { get; set; }
        /// <summary>
        /// Nullable, unlike YayinTarihi, which always carries a value.
        /// </summary>
        public DateTime? DuzenlemeTarihi { get; set; }
        public string DuzenlemeNo { get; set; }
        public DateTime YayinTarihi { get; set; }
        public bool YayinlandiMi { get; set; }
        public bool KVKKMi { get; set; }
        public bool RevizyonYapildi { get; set; }
    }
}
