// Stand-in for the Lua side of tolua# (its start-up scripts and the native modules' Lua parts): the Lua
// code the C# runtime of this folder runs in each state. Own code, written for this runtime.
namespace LuaInterface
{
    /// <summary>
    /// Holds the Lua source that LuaState runs inside each state; these scripts are not loaded from
    /// disk. Core is run by the constructor. It builds class tables whose __index and __newindex
    /// walk the '.base' chain through '.get' and '.set' accessors. It raises on the Lua side any
    /// error a C# function reports by returning the error tag first. It defines Vector2, Vector3,
    /// Vector4, Quaternion and Color as plain tables with only New, Get, Set, Clone, equality,
    /// tostring and named constants, without the arithmetic and methods of tolua#'s Lua value
    /// types. Start reroutes print. Coroutine parks a waiting coroutine under an id for C# to
    /// resume. Bit gives signed 32-bit bit operations on Lua 5.4 integers. Unavailable preloads
    /// modules whose every function raises an error.
    /// </summary>
    internal static class LuaScripts
    {
        /// <summary>
        /// Run once per state. Arguments: the error tag (a light userdata a C# function returns first to
        /// report an error) and a table of raw C# helpers. Returns the table of helpers C# keeps.
        /// </summary>
        public const string Core = @"
local ERR, CS = ...
local error, rawget, rawset, getmetatable, setmetatable, type, tostring, next, select =
      error, rawget, rawset, getmetatable, setmetatable, type, tostring, next, select

-- A C# function reports an error by returning ERR, message; the closure raises it here, on the
-- Lua side, at the caller's level (so no error ever unwinds through managed frames).
local function chk(a, ...)
    if a == ERR then error((...), 2) end
    return a, ...
end

local function wrap(f)
    return function(...) return chk(f(...)) end
end

-- Instances (userdata) have their class table as metatable; a class table holds its methods,
-- '.get'/'.set' (RegVar accessors), '.base' (the base class table, by Type).
-- Statics (ClassName.X) go through the same tables, the class table itself in place of obj.

-- The member k from class c up its base chain; obj is what an accessor gets.
local function lookup(c, obj, k)
    while c do
        local v = rawget(c, k)
        if v ~= nil then return v end
        local g = rawget(c, '.get')[k]
        if g ~= nil then
            local a, b = g(obj)
            if a == ERR then error(b, 3) end
            return a
        end
        c = rawget(c, '.base')
    end
    return nil
end

-- Sets k through the first setter from class c up its base chain; false when there is none.
local function assign(c, obj, k, v)
    while c do
        local s = rawget(c, '.set')[k]
        if s ~= nil then
            local a, b = s(obj, v)
            if a == ERR then error(b, 3) end
            return true
        end
        if rawget(c, '.get')[k] ~= nil then
            error(""field or property '"" .. tostring(k) .. ""' is read-only"", 3)
        end
        c = rawget(c, '.base')
    end
    return false
end

local function index(obj, k)
    local v = lookup(getmetatable(obj), obj, k)
    return v
end

local function newindex(obj, k, v)
    if not assign(getmetatable(obj), obj, k, v) then
        error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2)
    end
end

local function sindex(t, k)
    local v = lookup(t, t, k)
    return v
end

local function snewindex(t, k, v)
    if not assign(t, t, k, v) then
        rawset(t, k, v)
    end
end

local smeta = { __index = sindex, __newindex = snewindex }
local tostr = wrap(CS.tostring)

local function newclass(name)
    local t = { ['.name'] = name, ['.get'] = {}, ['.set'] = {},
                __index = index, __newindex = newindex, __gc = CS.gc, __tostring = tostr }
    return setmetatable(t, smeta)
end

-- Puts a class table in its module; a plain table already there (a module of nested types made
-- before the class) hands its entries over.
local function setclass(module, name, cls)
    local old = rawget(module, name)
    if type(old) == 'table' and old ~= cls then
        for k, v in next, old do
            if rawget(cls, k) == nil then rawset(cls, k, v) end
        end
    end
    rawset(module, name, cls)
end

local function traceback(msg)
    if type(msg) ~= 'string' then msg = tostring(msg) end
    return debug.traceback(msg, 2)
end

local function getpath(name)
    local v = _G
    for part in string.gmatch(name, '[^%.]+') do
        if type(v) ~= 'table' then return nil end
        v = v[part]
    end
    return v
end

local function callglobal(name, ...)
    local f = rawget(_G, name)
    if f ~= nil then return f(...) end
end

local function setpath(p)
    package.path = p
    package.cpath = ''
end

-- Value types that go by value as Lua tables: Vector2/3/4, Quaternion, Color.
local format = string.format

local function valuetype(id, names, consts, last)
    local n = #names
    local T = { __vtype = id }
    T.__index = T
    local function new(...)
        local o = {}
        for i = 1, n do o[names[i]] = select(i, ...) or 0 end
        if last and select('#', ...) < n then o[names[n]] = last end
        return setmetatable(o, T)
    end
    T.New = new
    function T.Get(a)
        local r = {}
        for i = 1, n do r[i] = a[names[i]] end
        return table.unpack(r, 1, n)
    end
    function T.Set(a, ...)
        for i = 1, n do a[names[i]] = select(i, ...) or 0 end
    end
    function T.Clone(a) return new(T.Get(a)) end
    function T.__eq(a, b)
        for i = 1, n do if a[names[i]] ~= b[names[i]] then return false end end
        return true
    end
    function T.__tostring(a)
        local s = {}
        for i = 1, n do s[i] = format('%.' .. (id == 5 and 3 or 1) .. 'f', a[names[i]]) end
        return (id == 5 and 'RGBA(' or '(') .. table.concat(s, ', ') .. ')'
    end
    setmetatable(T, { __index = function(_, k)
        local c = consts[k]
        if c then return new(table.unpack(c)) end
    end, __call = function(_, ...) return new(...) end })
    return T, new, names
end

local Vector2 = valuetype(1, { 'x', 'y' }, { zero = { 0, 0 }, one = { 1, 1 } })
local Vector3 = valuetype(2, { 'x', 'y', 'z' }, { zero = { 0, 0, 0 }, one = { 1, 1, 1 } })
local Vector4 = valuetype(3, { 'x', 'y', 'z', 'w' }, { zero = { 0, 0, 0, 0 }, one = { 1, 1, 1, 1 } })
local Color = valuetype(5, { 'r', 'g', 'b', 'a' }, { white = { 1, 1, 1, 1 }, black = { 0, 0, 0, 1 }, clear = { 0, 0, 0, 0 } }, 1)
local Quaternion = valuetype(4, { 'x', 'y', 'z', 'w' }, { identity = { 0, 0, 0, 1 } }, 1)

_G.Vector2, _G.Vector3, _G.Vector4, _G.Quaternion, _G.Color = Vector2, Vector3, Vector4, Quaternion, Color

setpath('')

return { wrap = wrap, newclass = newclass, setclass = setclass, traceback = traceback, getpath = getpath,
         callglobal = callglobal, setpath = setpath, ubox = setmetatable({}, { __mode = 'v' }),
         pget = function(t, k) return t[k] end, pset = function(t, k, v) t[k] = v end,
         vtypes = { Vector2, Vector3, Vector4, Quaternion, Color } }
";

        /// <summary>LuaState.Start: print goes to Debugger.Log; UnityEngine.* names for the value types.</summary>
        public const string Start = @"
local log = ...
local select, tostring, concat = select, tostring, table.concat
print = function(...)
    local n = select('#', ...)
    local t = {}
    for i = 1, n do t[i] = tostring((select(i, ...))) end
    log(concat(t, '\t'))
end
local ue = rawget(_G, 'UnityEngine')
if type(ue) == 'table' then
    for _, name in ipairs({ 'Vector2', 'Vector3', 'Vector4', 'Quaternion', 'Color' }) do
        if rawget(ue, name) == nil then rawset(ue, name, _G[name]) end
    end
end
";

        /// <summary>
        /// LuaCoroutine.Register: coroutine.start/wait/step/stop and StartCoroutine/WaitForSeconds/...
        /// A waiting coroutine is parked under an id; C# resumes it through the returned function.
        /// </summary>
        public const string Coroutine = @"
local schedule = ...
local create, resume, running, yield, status = coroutine.create, coroutine.resume, coroutine.running, coroutine.yield, coroutine.status
local pending, stopped, nextid = {}, setmetatable({}, { __mode = 'k' }), 0

local function run(co, ...)
    local ok, err = resume(co, ...)
    if not ok then error(debug.traceback(co, tostring(err)), 0) end
end

-- kind: 0 seconds, 1 frames, 2 end of frame, 3 a C# yield instruction
local function wait(kind, arg)
    local co, main = running()
    if main then error('wait must be called inside a coroutine', 3) end
    nextid = nextid + 1
    pending[nextid] = co
    schedule(nextid, kind, arg)
    return yield()
end

function coroutine.start(f, ...)
    local co = create(f)
    run(co, ...)
    return co
end
function coroutine.wait(t) return wait(0, t) end
function coroutine.step(n) return wait(1, n or 1) end
function coroutine.stop(co) stopped[co] = true end

StartCoroutine = coroutine.start
StopCoroutine = coroutine.stop
function WaitForSeconds(t) return wait(0, t) end
function WaitForEndOfFrame() return wait(2) end
function Yield(x)
    if x == nil then return wait(1, 1) end
    return wait(3, x)
end

return function(id)
    local co = pending[id]
    pending[id] = nil
    if co ~= nil and not stopped[co] and status(co) == 'suspended' then run(co) end
end
";

        /// <summary>The bit module (LuaJIT's bitop semantics: signed 32-bit results) on Lua 5.4's operators.</summary>
        public const string Bit = @"
local floor, tointeger, format = math.floor, math.tointeger, string.format
local function tobit(x)
    x = tointeger(x) or floor(x + 0.5)
    x = x & 0xFFFFFFFF
    if x >= 0x80000000 then x = x - 0x100000000 end
    return x
end
local function fold(op)
    return function(a, ...)
        local r = tobit(a)
        for i = 1, select('#', ...) do r = op(r, tobit((select(i, ...)))) end
        return tobit(r)
    end
end
local bit = {
    tobit = tobit,
    band = fold(function(a, b) return a & b end),
    bor = fold(function(a, b) return a | b end),
    bxor = fold(function(a, b) return a ~ b end),
    bnot = function(x) return tobit(~tobit(x)) end,
    lshift = function(x, n) return tobit(tobit(x) << (tobit(n) & 31)) end,
    rshift = function(x, n) return tobit((tobit(x) & 0xFFFFFFFF) >> (tobit(n) & 31)) end,
    arshift = function(x, n) return tobit(tobit(x) // (1 << (tobit(n) & 31))) end,
    rol = function(x, n) x, n = tobit(x) & 0xFFFFFFFF, tobit(n) & 31; return tobit((x << n) | (x >> (32 - n))) end,
    ror = function(x, n) x, n = tobit(x) & 0xFFFFFFFF, tobit(n) & 31; return tobit((x >> n) | (x << (32 - n))) end,
    bswap = function(x)
        x = tobit(x) & 0xFFFFFFFF
        return tobit(((x & 0xFF) << 24) | ((x & 0xFF00) << 8) | ((x >> 8) & 0xFF00) | (x >> 24))
    end,
    tohex = function(x, n)
        n = n or 8
        local up = n < 0
        if up then n = -n end
        local s = format(up and '%08X' or '%08x', tobit(x) & 0xFFFFFFFF)
        return s:sub(-n)
    end,
}
package.preload.bit = function() return bit end
package.loaded.bit = bit
_G.bit = bit
";

        /// <summary>Preloads stand-in modules (of tolua's native build) whose functions raise 'not available here'.</summary>
        public const string Unavailable = @"
local names = { ... }
local function stub(modname)
    return setmetatable({}, { __index = function(_, k)
        return function() error(modname .. '.' .. tostring(k) .. ' is not available here', 2) end
    end })
end
for _, n in ipairs(names) do
    package.preload[n] = function() return stub(n) end
end
";
    }
}
