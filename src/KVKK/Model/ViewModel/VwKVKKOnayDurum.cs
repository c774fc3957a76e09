/*
 * Maps to VwKVKKOnayDurum the same KullaniciId, KvkkTanimId, ApplicationId, Tarih and Durum fields
 * as KvkkOnayDurum, plus Ad, Soyad, KvkkBaslik, ApplcicationAciklama and DurumSonuc strings.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.ViewModel
{
    [Table("VwKVKKOnayDurum")]
    public class VwKVKKOnayDurum : ModelLangBase
    {
        public long KullaniciId { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
        public long KvkkTanimId { get; set; }
        public string KvkkBaslik { get; set; }
        public long ApplicationId { get; set; }
        public string ApplcicationAciklama { get; set; }
        public DateTime Tarih { get; set; }
        public int Durum { get; set; }
        /// <summary>
        /// A string held apart from the numeric Durum.
        /// </summary>
        public string DurumSonuc { get; set; }
    }
}
