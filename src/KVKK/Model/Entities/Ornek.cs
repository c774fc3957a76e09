/*
 * Maps to TblOrnek a record carrying one Kodu string.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.KVKK.Model.Entities
{
    [Table("TblOrnek")]
    public class Ornek:ModelBase
    {
        /// <summary>
        /// Required, and StringLength caps it at 50 characters.
        /// </summary>
        [Required, StringLength(50)]
        public string Kodu { get; set; }
        
    }
}
