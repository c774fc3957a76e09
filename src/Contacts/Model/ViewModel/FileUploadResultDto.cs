/*
 * Holds one settable string property, fullPath, and no other state.
 */
using System.ComponentModel.DataAnnotations.Schema;
  namespace GalbeLor.Contacts.Model.ViewModel
{
    public class FileUploadResultDto
        {
            public string fullPath { get; set; }
        }

}
