// Stand-in for the Torberia server: signs in the accounts given on the command line
// as email:password and refuses every licence.
var accounts = args.ToHashSet();
var app = WebApplication.Create();

app.MapPost("/auth", (Auth auth) =>
    accounts.Contains($"{auth.Email}:{auth.Password}") ? Results.Ok() : Results.Unauthorized());
app.MapPost("/settings", () => Results.StatusCode(403));

app.Run("http://localhost:5000");

record Auth(string Email, string Password);
