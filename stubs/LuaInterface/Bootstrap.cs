// Stand-in for the Lua half of ToLua's runtime (tolua.lua): how class tables, instances, errors raised by C# and
// the value types (Vector2/3/4, Quaternion, Color, Color32, Rect as tables with named fields) look in Lua.
namespace LuaInterface
{
    static class Bootstrap
    {
        /// <summary>
        /// The Lua value types built here carry only their fields plus New, __tostring and __eq.
        /// ToLua's own Lua-side Vector3, Quaternion, Color and the others also have arithmetic
        /// metamethods and helpers such as Normalize or Lerp, which are absent here.
        /// </summary>
        public const string Code = @"
local gc, loader, gettype, log = ...
print = function(...)
  local t = {}
  for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
  log(table.concat(t, '\t'))
end
local rawget, rawset, rawequal, type, error, setmetatable, getmetatable, tostring = rawget, rawset, rawequal, type, error, setmetatable, getmetatable, tostring
local ERR = {}
local function chk(a, ...)
  if rawequal(a, ERR) then error((...), 2) end
  return a, ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
local function find(c, k, self)
  local c0 = c
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = rawget(c, '.get')
    local f = g and rawget(g, k)
    if f then return f(self) end
    c = rawget(c, '.base')
  until c == nil
  if type(k) == 'number' then
    c = c0
    repeat
      local gi = rawget(c, '.geti')
      if gi then return gi(self, k) end
      c = rawget(c, '.base')
    until c == nil
  end
end
local function assign(c, k, self, v)
  local c0 = c
  repeat
    local s = rawget(c, '.set')
    local f = s and rawget(s, k)
    if f then f(self, v) return true end
    c = rawget(c, '.base')
  until c == nil
  if type(k) == 'number' then
    c = c0
    repeat
      local si = rawget(c, '.seti')
      if si then si(self, k, v) return true end
      c = rawget(c, '.base')
    until c == nil
  end
  return false
end
local function inst_index(u, k) return find(getmetatable(u), k, u) end
local function inst_newindex(u, k, v)
  if not assign(getmetatable(u), k, u, v) then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
end
local classmeta = {
  __index = function(t, k) return find(t, k, t) end,
  __newindex = function(t, k, v) if not assign(t, k, t, v) then rawset(t, k, v) end end,
}
local function newclass(name, fullname)
  local c = { __index = inst_index, __newindex = inst_newindex, __gc = gc, __name = fullname, ['.get'] = {}, ['.set'] = {} }
  return setmetatable(c, classmeta)
end
local function valuetype(name, fields, defaults)
  local mt = { __name = name }
  mt.__index = mt
  mt.New = function(...)
    local a, t = { ... }, {}
    for i, f in ipairs(fields) do t[f] = a[i] or defaults[i] end
    return setmetatable(t, mt)
  end
  mt.__tostring = function(t)
    local p = {}
    for i, f in ipairs(fields) do p[i] = tostring(t[f]) end
    return name .. '(' .. table.concat(p, ', ') .. ')'
  end
  mt.__eq = function(a, b)
    for _, f in ipairs(fields) do if a[f] ~= b[f] then return false end end
    return true
  end
  _G[name] = mt
end
valuetype('Vector2', { 'x', 'y' }, { 0, 0 })
valuetype('Vector3', { 'x', 'y', 'z' }, { 0, 0, 0 })
valuetype('Vector4', { 'x', 'y', 'z', 'w' }, { 0, 0, 0, 0 })
valuetype('Quaternion', { 'x', 'y', 'z', 'w' }, { 0, 0, 0, 1 })
valuetype('Color', { 'r', 'g', 'b', 'a' }, { 0, 0, 0, 1 })
valuetype('Color32', { 'r', 'g', 'b', 'a' }, { 0, 0, 0, 255 })
valuetype('Rect', { 'x', 'y', 'width', 'height' }, { 0, 0, 0, 0 })
function typeof(c) if type(c) == 'table' then return rawget(c, '.type') end return gettype(c) end
table.insert(package.searchers, 2, function(name) return loader(name) end)
local function bindthis(u, get, set)
  return setmetatable({}, { __index = function(_, k) return get(u, k) end, __newindex = function(_, k, v) set(u, k, v) end })
end
return ERR, wrap, newclass, setmetatable({}, { __mode = 'v' }), newclass('object', 'System.Object'), newclass('Array', 'System.Array'), bindthis
";
    }
}
