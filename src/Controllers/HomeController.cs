/*
 * Serves the list page from FunctionRightModel.GetData() and a settings form; a post re-renders
 * the bound model so its validation messages show.
 */
using Microsoft.AspNetCore.Mvc;
using TelerikMVC3Test.Models;

namespace TelerikMVC3Test.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View(FunctionRightModel.GetData());
        }

        public ActionResult Settings()
        {
            return View(new SettingsViewModel());
        }

        [HttpPost]
        public ActionResult Settings(SettingsViewModel model)
        {
            return View(model);
        }
    }
}
