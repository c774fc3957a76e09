/*
 * Maps to VwKVKKSozlesmeTanim the SozlesmeTanim fields except RevizyonYapildi, adding a
 * BelgeTipAdi string.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.ViewModel
{
    [Table("VwKVKKSozlesmeTanim")]
    public class VwKVKKSozlesmeTanim:ModelBase
    {
        public string Kodu { get; set; }
        public int BelgeTip { get; set; }
        public string Baslik { get; set; }
        public string Icerik { get; set; }
        /// <summary>
        /// Nullable here as in SozlesmeTanim, so readers must handle a missing value.
        /// </summary>
        public DateTime? DuzenlemeTarihi { get; set; }
        public string DuzenlemeNo { get; set; }
        public DateTime YayinTarihi { get; set; }
        public bool YayinlandiMi { get; set; }
        public bool KVKKMi { get; set; }
        public string BelgeTipAdi { get; set; }


    }
}
