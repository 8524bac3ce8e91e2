/*
 * Handles forms sign-in, sign-out and password change against an AuthenticationManager that each
 * post builds fresh from ConnectionSettings. A valid login sets the auth cookie, then sends
 * "admin" to Administration, a local return URL back to itself, and anyone else to Home. Failed
 * checks and known exceptions become model errors, and the view is shown again with the posted
 * model.
 */
using System;
using System.Configuration;
using System.Web.Mvc;
using IXREMEX.AuthManager;
using IXREMEX.UI.Models;
using System.Web.Security;

namespace IXREMEX.UI.Controllers
{
	public class AccountController : EaControllerBase 
	{
		[AllowAnonymous]
		public ActionResult Login()
		{
			return View();
		}

		[HttpPost]
		[AllowAnonymous]
		public ActionResult Login(LoginModel model, string returnUrl)
		{
			try
			{
				// Url.IsLocalUrl is false for an empty string, so a return URL of "/" ends at the
				// Home redirect instead of the site root.
				if (returnUrl == "/")
				{
					returnUrl = "";
				}
				// Gives the password check an empty string rather than null.
				if (model.Password == null)
				{
					model.Password = "";
				}
				if (ModelState.IsValid)
				{
					// Lowercasing makes the cookie name and the "admin" test case-insensitive;
					// "Admin" becomes "admin" and goes to Administration.
					string userName = model.UserName.ToLower();

					try
					{
						var connection = new AuthenticationManager(ConnectionSettings.SQLServer, ConnectionSettings.Database, ConnectionSettings.Username, ConnectionSettings.Password);
						if (connection.ValidatePassword(userName, model.Password))
						{
							FormsAuthentication.SetAuthCookie(userName, model.RememberMe);
							if (userName == "admin")
							{
								return RedirectToAction("Index", "Administration");
							}
							else if (Url.IsLocalUrl(returnUrl))
							{
								return Redirect(returnUrl);
							}
							else
							{
								return RedirectToAction("Index", "Home");
							}
						}
						else
						{
							ModelState.AddModelError("", "The user name or password provided is incorrect.");
						}
					}
					catch (PasswordExpiredException)
					{
						ModelState.AddModelError("", "Your password has expired. Please change it via Remote Tech.");
					}
					catch (EaVersionInvalidException)
					{
						ModelState.AddModelError("",
							"The e-automate database version and Remote Service Manager version do not match.");
					}
				}
			}
			catch (Exception exception)
			{
				// Only a VerboseErrors setting of exactly "1" shows the message and any inner
				// message joined by " | "; a missing or other value gives the generic text.
				if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
				{
					ModelState.AddModelError("", exception.Message +
						(exception.InnerException != null ? " | " + exception.InnerException.Message : ""));
				}
				else
				{
					ModelState.AddModelError("", "An unexpected error occurred.");
				}
			}

			return View(model);
		}

		public ActionResult ChangePassword()
		{
			return View();
		}

		[HttpPost]
		public ActionResult ChangePassword(ChangePasswordModel model)
		{
			if (ModelState.IsValid)
			{
				try
				{
					var connection = new AuthenticationManager(ConnectionSettings.SQLServer, ConnectionSettings.Database, ConnectionSettings.Username, ConnectionSettings.Password);
					// The name comes from the auth cookie, so it is the lowercased name set at
					// login.
					connection.ChangePassword(User.Identity.Name, model.OldPassword, model.NewPassword);
					return RedirectToAction("ChangePasswordSuccess");
				}
				catch (PasswordInvalidException)
				{
					ModelState.AddModelError("", "The user and password combination are not valid.");
				}
				catch (PasswordExpiredException)
				{
					ModelState.AddModelError("", "Your password has expired. Please change it via Remote Tech.");
				}
			}
			return View(model);
		}

		public ActionResult ChangePasswordSuccess()
		{
			return View();
		}

		public ActionResult LogOff()
		{
			FormsAuthentication.SignOut();
			return RedirectToAction("Login", "Account");
		}

		public ActionResult AccessDenied()
		{
			return View();
		}

		[AllowAnonymous]
		public ActionResult UnlicensedUser()
		{
			return View();
		}

	}
}
