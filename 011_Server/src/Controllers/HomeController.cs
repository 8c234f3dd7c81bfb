/*
 * Renders the root page and passes the running version to the view.
 */
using Microsoft.AspNetCore.Mvc;
using Shared.Interfaces;

namespace Server.Controllers;

[ApiController]
[Route("/")]
public class HomeController : Controller
{
    private readonly IAppHelperService _appHelperService;
    public HomeController(IAppHelperService appHelperService)
    {
	_appHelperService = appHelperService;
    }
    [HttpGet]
    public IActionResult Index()
    {
	// The view must read this same ViewBag key, because a dynamic property is not checked at
	// compile time.
	ViewBag.Version = _appHelperService.RuntimeVersion;
	return View();
    }
}
