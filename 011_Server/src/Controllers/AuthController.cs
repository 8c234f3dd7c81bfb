/*
 * Handles login requests by checking a username and password against the stored BCrypt hash and,
 * on success, returning a signed JWT. Login builds a token only when AuthenticateUser returns
 * true, and the signing key comes from the Jwt:Secret setting read in the constructor.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.IdentityModel.Tokens;
using Shared.Auth;
using BCrypt.Net;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Shared.Common.Constants;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DI;
using Shared.Interfaces;

namespace Server.Controllers;

[ApiController]
[Route("[controller]")]
public class AuthController : ControllerBase
{
    private readonly IConfiguration _configuration;
    private readonly IUserService _userService;
    private readonly string _jwtSecret;

    public AuthController(IConfiguration configuration, IUserService userService)
    {
        _configuration = configuration;
	_userService = userService;
	_jwtSecret = configuration["Jwt:Secret"]!;
    }
				   
    [HttpPost("login")]
    public async Task<IActionResult> Login([FromBody] LoginModel login)
    {
        if (await AuthenticateUser(login))
        {
            var token = GenerateJwtToken();
            return Ok(token);
        }
        else
        {
            return Unauthorized();
        }
    }

    private async Task<bool> AuthenticateUser(LoginModel login)
    {
        // Blank or whitespace credentials are rejected before any lookup, so the user service is
        // not queried for them.
        if (string.IsNullOrWhiteSpace(login.Username) || string.IsNullOrWhiteSpace(login.Password))
        {
            return false;
        }
        var user = await _userService.FindByUsernameAsync(login.Username);
        if (user == null)
	{
	    return false;
        }
        // An account with no stored hash cannot log in, so Verify only ever sees a non-empty hash.
        if (string.IsNullOrEmpty(user.Password))
	{
	    return false;
        }
	// Verify rehashes the supplied password with the salt and cost embedded in the stored hash and
	// compares the results.
	return BCrypt.Net.BCrypt.Verify(login.Password, user.Password);
    }
    
    private string GenerateJwtToken()
    {
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSecret));
        var credentials = new SigningCredentials(key, SecurityAlgorithms.HmacSha256);
        // Every token carries the subject "user"; only the Jti, a fresh GUID, differs between
        // tokens.
        Claim[] claims = [
            new Claim(JwtRegisteredClaimNames.Sub, "user"),
            new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString())
        ];

        var token = new JwtSecurityToken(
            claims: claims,
            expires: DateTime.Now.AddHours(3),
            signingCredentials: credentials
        );
        return new JwtSecurityTokenHandler().WriteToken(token);
    }
}
