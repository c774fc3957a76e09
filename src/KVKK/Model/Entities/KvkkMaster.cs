/*
 * Maps to TblKVKKMaster a row pairing a KvkkId with a KullaniciId and an Okundu flag, built on
 * ModelCoreBase.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Alpata.Model.General;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblKVKKMaster")]
    public class KvkkMaster : ModelCoreBase
    {
     
        public long KvkkId { get; set; }
        public long KullaniciId { get; set; }
        public bool Okundu { get; set; }
    }
}
