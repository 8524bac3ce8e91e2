/*
 * Note models. A Note holds the primary text and a paged list of NoteDetail entries. Each detail
 * carries its raw stored text and a note type, and NoteText decrypts the stored text when that
 * type is marked encrypted.
 */
using System;
using Utils;
using WebApp.Crypt.EaEncryptors;
using IXREMEX.Core;

namespace IXREMEX.UI.Models
{
    public class NoteDetail
    {
        public string Note { get; set; }
        public int TypeID { get; set; }

        public string CreatorID { get; set; }
        public DateTime CreateDate { get; set; }
        public string UpdatorID { get; set; }
        public DateTime LastUpdate { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TypeID")]
        public virtual NoteType NoteType { get; set; }

        /// <summary>
        /// Decryption uses an encryptor built from CreatorID, so the creator must stay unchanged.
        /// NoteType must be loaded, or the IsEncrypted check throws.
        /// </summary>
        public string NoteText
        {
            get
            {
                if (NoteType.IsEncrypted)
                    return new NoteDetailEncryptor(CreatorID).Decrypt(this.Note);
                else
                    return Note;
            }
        }
    }

    public class Note
    {
        public string EntityType { get; set; }
        public bool HasValue { get; set; }

        public string PrimaryNote { get; set; }

        public string CreatorID { get; set; }
        public DateTime CreateDate { get; set; }
        public string UpdatorID { get; set; }
        public DateTime LastUpdate { get; set; }

        public PagedList<NoteDetail> Details { get; set; }
    }
}
