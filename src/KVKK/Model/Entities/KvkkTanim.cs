/*
 * Maps to TblKVKKTanim a record of Baslik, Icerik, DuzenlemeTarihi and DuzenlemeNo, a YayinlandiMi
 * flag, a Dosyalar string and an optional ApplicationId.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblKVKKTanim")]
    public class KvkkTanim:ModelCoreLangBase
    {
        /// <summary>
        /// Baslik, FirmaId and IsletmeId share this index name with orders 0, 1 and 2 and IsUnique
        /// set, declaring one ordered composite unique key.
        /// </summary>
        [IndexKey(IndexName = "Başlık", Order = 2, IsletmeKontrol = false, IsUnique = true)]
        public long IsletmeId { get; set; }
        [IndexKey(IndexName = "Başlık", Order = 1, IsletmeKontrol = false, IsUnique = true)]
        public long FirmaId { get; set; }
        [IndexKey(IndexName = "Başlık", Order = 0, IsletmeKontrol = false, IsUnique = true)]
        public string Baslik { get; set; }
        public string Icerik { get; set; }
        public DateTime DuzenlemeTarihi { get; set; }
        public int DuzenlemeNo { get; set; }
        public bool YayinlandiMi { get; set; }


        public string Dosyalar { get; set; }
        public long? ApplicationId { get; set; }

      
    }
}
