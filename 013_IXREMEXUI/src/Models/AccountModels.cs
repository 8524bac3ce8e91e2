/*
 * Form models for signing in and changing a password. Their data annotations drive MVC's
 * validation and the labels the views show.
 */
using System.ComponentModel.DataAnnotations;

namespace IXREMEX.UI.Models
{
    public class LoginModel
    {
        /// <summary>
        /// An empty or missing user name makes ModelState invalid.
        /// </summary>
        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        [DataType(DataType.Password)]
        public string Password { get; set; }

        [Display(Name = "Remember me?")]
        public bool RememberMe { get; set; }
    }

    public class ChangePasswordModel
    {
        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Current password")]
        public string OldPassword { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }
    }
}
