/*
 * Holds the Baslik, Icerik, edit, publish, Dosyalar and ApplicationId fields of KvkkTanim without
 * IsletmeId or FirmaId, plus an Application string, and has no Table attribute.
 */
using Alpata.Model.General;

namespace GalbeLor.KVKK.Model.ViewModel
{
    public class VwKvkkTanim:ModelCoreLangBase
    {
        public string Baslik { get; set; }
        public string Icerik { get; set; }
        public DateTime DuzenlemeTarihi { get; set; }
        public int DuzenlemeNo { get; set; }
        public bool YayinlandiMi { get; set; }

        public string Dosyalar { get; set; }
        public long? ApplicationId { get; set; }
        public string Application { get; set; }

       

    }
}
