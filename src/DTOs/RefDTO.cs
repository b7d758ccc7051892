/*
 * A generic lookup record pairing a key of any type with a required, non-empty name.
 */
using System.ComponentModel.DataAnnotations;

namespace DorraFen.Core.DTOs
{
	public class RefDTO<T>
	{
        [Key]
		public T ID { get; set; }

        [Required(AllowEmptyStrings = false)]
		public string Name { get; set; }

		public string Description { get; set; }
	}
}
