/*
 * Routes API requests as api/Values/{action}; it declares no actions.
 */
using Microsoft.AspNetCore.Mvc;
using Common;

namespace NewCRICS.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class ValuesController : ControllerBase
    {
        public ValuesController()
        {
        }
    }
}
