/*
 * Entity Framework model for an aircraft keyed by a caller-supplied tail number, owning the data
 * records that point back to it through their Aircraft navigation property.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities
{
    [Table("Aircraft")]
    public  class Aircraft
    {
	    [Key]
	    [DatabaseGenerated(DatabaseGeneratedOption.None)]
	    public string TailNumber { get; set; }

	    [InverseProperty("Aircraft")]
	    public virtual ICollection<AircraftData> AircraftDatas { get; set; }

	    public Aircraft()
	    {
		    AircraftDatas = new HashSet<AircraftData>();
	    }
	}
}
