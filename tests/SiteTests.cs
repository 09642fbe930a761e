/*
 * End-to-end tests that drive the running site over HTTP at a fixed local address, posting forms
 * the way a browser does. Each test instance gets a fresh random id, used in emails and city names
 * so that its records don't collide with data from earlier runs. The post helper first fetches the
 * page that shows the form to scrape its antiforgery token, and register and signIn build on it.
 * The HttpClient's default handler keeps cookies, so sign-in state carries across calls within a
 * test.
 */
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
    private HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080") };
    /// <summary>
    /// The N format gives 32 hex digits without hyphens, which fit in an email local part and a
    /// city.
    /// </summary>
    private String id = Guid.NewGuid().ToString("N");

    // posts a form with the antiforgery token of the page that shows it, and answers the page it ends on
    private async Task<String> post(String page, String action, params String[] fields)
    {
        // This GET also stores the page's antiforgery cookie, which must pair with the form token
        // posted below.
        var token = Regex.Match(await client.GetStringAsync(page), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)");
        var form = new Dictionary<String, String> { ["__RequestVerificationToken"] = token.Groups[1].Value };
        // Fields alternate name and value, and a repeated name keeps its last value.
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        // HttpClient follows redirects by default, so a redirect after the post returns the target
        // page.
        return await (await client.PostAsync(action, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
    }

    private Task<String> register(String email, String name)
    {
        return post("/Home/create", "/Account/create", "name", name, "city", "Oslo", "country", "Norway", "email", email, "password", "pw");
    }

    private Task<String> signIn(String email, String password)
    {
        return post("/", "/Home/login", "email", email, "password", password, "submit", "login");
    }

    [Fact]
    public async Task HomePageShowsTheSignInForm()
    {
        var html = await client.GetStringAsync("/");
        Assert.Contains("<form action=\"/Home/login\"", html);
        Assert.Contains("__RequestVerificationToken", html);
    }

    [Fact]
    public async Task RegisteredUserIsKnownSignsInAndOut()
    {
        await register(id + "@x.org", "Ann");
        Assert.Equal("true", await client.GetStringAsync("/Home/CheckUserName?email=" + id + "@x.org"));
        Assert.Equal("false", await client.GetStringAsync("/Home/CheckUserName?email=" + id + "@y.org"));
        // The database path is relative to the test's working directory. The check is that the
        // email and password never appear stored side by side.
        Assert.DoesNotContain(id + "@x.orgpw", File.ReadAllText("../../../../src/App_Data/Database1.db"));
        Assert.Contains("Welcome, " + id, await signIn(id + "@x.org", "pw"));
        // Posting submit=signout to the login action signs out. So does a GET to Signout1, below.
        Assert.DoesNotContain("Welcome", await post("/", "/Home/login", "submit", "signout"));
        await signIn(id + "@x.org", "pw");
        await client.GetStringAsync("/Home/Signout1");
        Assert.DoesNotContain("Welcome", await client.GetStringAsync("/"));
    }

    [Fact]
    public async Task EmptyFieldOrWrongPasswordDoesNotSignIn()
    {
        // An empty name returns the validation message and creates no account, so the sign-in that
        // follows fails.
        Assert.Contains("Enter Name", await register(id + "@x.org", ""));
        Assert.DoesNotContain("Welcome", await signIn(id + "@x.org", "pw"));
        await register(id + "@y.org", "Bob");
        Assert.DoesNotContain("Welcome", await signIn(id + "@y.org", "wrong"));
    }

    [Fact]
    public async Task AddedPlaceIsFoundByTypeAndCity()
    {
        await post("/Place/AddPlace", "/Place/AddPlace", "Name", "Cafe", "city", id, "country", "Norway", "lat", "59.9", "lng", "10.7", "type", "cafe", "phone", "1", "website", "cafe.no");
        // CheckUserName1 answers the matching places as JSON, or the text 0 when none match.
        Assert.Contains("\"Name\":\"Cafe\"", await client.GetStringAsync("/Home/CheckUserName1?place=cafe&searchTextField=" + id));
        Assert.Equal("0", await client.GetStringAsync("/Home/CheckUserName1?place=bar&searchTextField=" + id));
        Assert.Contains("error occurred", await post("/Place/AddPlace", "/Place/AddPlace", "city", id));
    }

    [Fact]
    public async Task EventPostedWhenSignedInIsFoundByCityAndCategory()
    {
        // Without a sign-in, postEvent redirects to the home page, and the event posted next is
        // not stored.
        Assert.Equal("/", (await client.GetAsync("/Event/postEvent")).RequestMessage.RequestUri.AbsolutePath);
        await postEvent("Jazz");
        await register(id + "@x.org", "Ann");
        await signIn(id + "@x.org", "pw");
        Assert.Contains("Enter Event Name", await postEvent(""));
        var search = "/Home/CheckUserName2?loc=music&place=" + id;
        Assert.Equal("0", await client.GetStringAsync(search));
        await postEvent("Jazz");
        Assert.Contains("\"name\":\"Jazz\"", await client.GetStringAsync(search));
    }

    private Task<String> postEvent(String name)
    {
        return post("/Event/postEvent", "/Event/postEvent", "name", name, "category", "music", "date", "2027-01-15", "city", id, "country", "Norway", "phone", "1");
    }
}
