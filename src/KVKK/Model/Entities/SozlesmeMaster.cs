/*
 * Maps to TblSozlesmeMaster a row pairing a SozlesmeId with a KullaniciId and an Okundu flag.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblSozlesmeMaster")]
    public class SozlesmeMaster : ModelCoreBase
    {

        public long SozlesmeId { get; set; }
        public long KullaniciId { get; set; }
        public bool Okundu { get; set; }
    }
}
