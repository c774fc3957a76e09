/*
 * Maps to TblKVKKOnayDurum a row tying KullaniciId, KvkkTanimId and ApplicationId to a Tarih value
 * and an integer Durum.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblKVKKOnayDurum")]
    public class KvkkOnayDurum : ModelLangBase
    {
        public long KullaniciId { get; set; }
        public long KvkkTanimId { get; set; }
        public long ApplicationId { get; set; }
        public DateTime Tarih { get; set; }
        public int Durum { get; set; }
    }
}
