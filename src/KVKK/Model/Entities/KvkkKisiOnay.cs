/*
 * Maps to TblKVKKKisiOnay a row linking a SozlesmeId to a ContactsId with an Okundu flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Alpata.Model.General;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblKVKKKisiOnay")]
    public class KvkkKisiOnay : ModelBase
    {
     
        public long SozlesmeId { get; set; }
        public long ContactsId { get; set; }
        public bool Okundu { get; set; }
    }
}
