/*
 * Maps a record with an Ad string and a BlackList flag to table TblKVKKBelgeTip.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblKVKKBelgeTip")]
    public class BelgeTip:ModelBase
    {
        public string Ad { get; set; }
        public bool BlackList { get; set; }
     
    }
}
