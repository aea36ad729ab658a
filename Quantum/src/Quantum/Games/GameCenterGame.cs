/*
 * Holds one game-center game's settings as get/set pairs and counts how often the game is
 * requested within a fixed window of RateLimitSeconds. RegisterRequest opens a new window once the
 * current one has lasted at least RateLimitSeconds, then adds the request to both the total and
 * the window counters. IsRateLimited checks the window count against
 * Limits.KNPJNADCDPJIDLEKCOFGDKEINNKOAEDIPLHJ, but only while the window is still open.
 * ToDataString turns the fields into a joined record, and GetDisplayName uses them to look up a
 * text. The static constructor sets the shared window length and debug flag once, before any
 * instance is used.
 */
using System;
using System.Runtime.CompilerServices;

namespace Quantum.Games
{
  public class GameCenterGame
  {
    /// <summary>
    /// Length of each request window in seconds. It is set to 3600 (one hour) in the static
    /// constructor and shared by every instance.
    /// </summary>
    public static readonly double RateLimitSeconds;
    /// <summary>
    /// Read once, when the type is first used, from the server settings key games.debug.enabled.
    /// </summary>
    public static readonly bool DebugEnabled;
    private int _id;
    private string _name;
    private string _colourOne;
    private string _colourTwo;
    private string _resourcePath;
    private string _stringThree;
    private string _gameSwf;
    private string _gameAssets;
    private string _gameServerHost;
    private string _gameServerPort;
    private string _socketPolicyPort;
    private bool _enabled;
    private string _extraData;
    private FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB _category;
    /// <summary>
    /// RegisterRequest only ever increments this counter and, unlike _recentRequests, never resets
    /// it.
    /// </summary>
    private int _totalRequests;
    /// <summary>
    /// Requests counted since _windowStart. RegisterRequest sets it back to 0 when it opens a new
    /// window.
    /// </summary>
    private int _recentRequests;
    /// <summary>
    /// Starts as DateTime.MinValue, so the first RegisterRequest sees a huge elapsed time and opens
    /// a fresh window.
    /// </summary>
    private DateTime _windowStart;
    /// <summary>
    /// IsRateLimited uses its KNPJNADCDPJIDLEKCOFGDKEINNKOAEDIPLHJ value as the window count
    /// threshold, and ToDataString outputs two of its other values.
    /// </summary>
    public readonly FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.CJOAHBBKMIHHLLBAEMCBJBNCGGCGALIEMKFP Limits = new FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.CJOAHBBKMIHHLLBAEMCBJBNCGGCGALIEMKFP();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetId() => this._id;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetId(int e) => this._id = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetName() => this._name;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetName(string e) => this._name = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetColourOne() => this._colourOne;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetColourOne(string e) => this._colourOne = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetColourTwo() => this._colourTwo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetColourTwo(string e) => this._colourTwo = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetResourcePath() => this._resourcePath;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetResourcePath(string e) => this._resourcePath = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStringThree() => this._stringThree;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetStringThree(string e) => this._stringThree = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetGameSwf() => this._gameSwf;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetGameSwf(string e) => this._gameSwf = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetGameAssets() => this._gameAssets;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetGameAssets(string e) => this._gameAssets = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetGameServerHost() => this._gameServerHost;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetGameServerHost(string e) => this._gameServerHost = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetGameServerPort() => this._gameServerPort;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetGameServerPort(string e) => this._gameServerPort = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetSocketPolicyPort() => this._socketPolicyPort;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetSocketPolicyPort(string e) => this._socketPolicyPort = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsEnabled() => this._enabled;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetEnabled(bool e) => this._enabled = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetExtraData() => this._extraData;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetExtraData(string e) => this._extraData = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB GetCategory() => this._category;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCategory(FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB e) => this._category = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetTotalRequests() => this._totalRequests;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetTotalRequests(int e) => this._totalRequests = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetRecentRequests() => this._recentRequests;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetRecentRequests(int e) => this._recentRequests = e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime GetWindowStart() => this._windowStart;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetWindowStart(DateTime e) => this._windowStart = e;

    /// <summary>
    /// Joins the id, the name, two Limits values and the enabled flag, using the character with
    /// code 5 as separator. string.Join calls ToString on each item, so an enabled game ends in
    /// True, and a null name gives an empty field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ToDataString() => (string) JoinValues((object) ToCharacter(5).ToString(), (object) new object[] { (object) this.GetId(), this.GetName(), (object) this.Limits.CGBECBGBMGLKGONOHOFJOMCJPEIKPHBFHLHC, (object) this.Limits.FNJCJNOOMPNNLBBCOHDIMEOEDIJPDNCDJPAE, (object) this.IsEnabled() });

    /// <summary>
    /// Builds a text key from the name and passes it to the server's texts object. For example,
    /// chess gives gamecenter.chess.name, while a null name gives gamecenter..name because
    /// string.Concat treats null as empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetDisplayName() => ((BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA) GetTexts(GetServer())).NGDLLCNNGFNBDOAPOBEDJJHDLMLKAIPHNGMG((string) ConcatValues((object) "gamecenter.", (object) this.GetName(), (object) ".name"));

    /// <summary>
    /// Returns true only when the window count has reached the Limits threshold and no more than
    /// RateLimitSeconds have passed since _windowStart. With threshold 10, 10 recent requests and a
    /// window opened 1800 s ago, 1800 &lt;= 3600 gives true. At 3601 s it gives false, even though
    /// the count is not reset here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsRateLimited()
    {
      if (this.GetRecentRequests() >= this.Limits.KNPJNADCDPJIDLEKCOFGDKEINNKOAEDIPLHJ)
        return (Now() - this.GetWindowStart()).TotalSeconds <= RateLimitSeconds;
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RegisterRequest()
    {
      // Elapsed time is checked before counting, so the request that opens a new window counts as
      // the first in it. For example, with the window opened 3600 s ago and 7 recent requests, the
      // counter drops to 0 and then rises to 1.
      TimeSpan elapsed = Elapsed(Now(), this.GetWindowStart());
      if (elapsed.TotalSeconds >= RateLimitSeconds)
      {
        this.SetWindowStart(DateTime.Now);
        this.SetRecentRequests(0);
      }
      // Both counters rise on every call, even while IsRateLimited would return true, because this
      // method never consults it.
      int total = this.GetTotalRequests();
      this.SetTotalRequests(total + 1);
      int recent = this.GetRecentRequests();
      this.SetRecentRequests(recent + 1);
    }

    /// <summary>
    /// Calls InitializeRuntime before assigning either static field, then fixes the window length
    /// and reads the debug flag through the settings manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static GameCenterGame()
    {
      InitializeRuntime();
      RateLimitSeconds = 3600.0;
      DebugEnabled = GetBoolSetting((object) HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager(), (object) "games.debug.enabled");
    }

    /// <summary>
    /// Converts an int code to its char. ToDataString passes 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static char ToCharacter(int e) => Convert.ToChar(e);

    /// <summary>
    /// Casts its arguments, so a non-null e that is not a string, or a non-null m that is not an
    /// object array, throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object JoinValues(object e, object m) => (object) string.Join((string) e, (object[]) m);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetServer() => (object) HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();

    /// <summary>
    /// Casts the server object, then asks it for the texts object that GetDisplayName looks its key
    /// up in.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTexts(object e) => (object) ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) e).CLPELDJJCNLKLAFBLGFBPPBCOBNBMMDBJKFL();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatValues(object e, object m, object o) => (object) string.Concat((string) e, (string) m, (string) o);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DateTime Now() => DateTime.Now;

    /// <summary>
    /// Returns e minus m. If m is later than e, the result is negative, and RegisterRequest treats
    /// that as a window still open.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static TimeSpan Elapsed(DateTime e, DateTime m) => e - m;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

    /// <summary>
    /// The argument e must be a Quantum.Core.ServerSettings. The static constructor passes the
    /// settings manager and the debug key.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetBoolSetting(object e, object m) => ((Quantum.Core.ServerSettings) e).GetBool((string) m);
  }
}
