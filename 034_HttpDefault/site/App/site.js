// The pages' shared script: page methods of AjaxServices.aspx, the main menu and the company choice.
var SACI = { Site: {} };
var site = {
  call: function (method, args, done) {
    var x = new XMLHttpRequest();
    x.open('POST', 'AjaxServices.aspx/' + method);
    x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    x.onload = function () { var r = JSON.parse(x.responseText); if (x.status != 200) { alert(r.Message); } else if (done) { done(r.d); } };
    x.send(JSON.stringify(args || {}));
  },
  menu: function (items) {
    return items.map(function (m) {
      var link = m.Url && m.Url != '#' ? '<a href="' + m.Url + '">' : '<a href="#" onclick="' + (m.JSFunction || '').replace(/"/g, '&quot;') + 'return false;">';
      return '<li>' + link + (m.Title || '') + '</a>' + (m.SubMenu ? '<ul>' + site.menu(m.SubMenu) + '</ul>' : '') + '</li>';
    }).join('');
  },
  LoadMenu: function (name) {
    site.call('GetMainMenu', { menuName: name, extraParams: '{}' }, function (d) { document.getElementById('menu').innerHTML = site.menu(JSON.parse(d)); });
  },
  LogOut: function () { location.href = 'Logout.aspx'; },
  CloseApp: function () { window.close(); }
};
function disableBody() { }
SACI.ShowAlert = function (message, title) { alert(title + ': ' + message); };
SACI.Site.OpenCompany = function (redirect, title) {
  site.call('GetCompanies', {}, function (d) {
    var companies = JSON.parse(d), list = companies.map(function (c, i) { return (i + 1) + '. ' + c.Name + ' (' + c.RFC + ')'; }).join('\n');
    var chosen = companies[parseInt(prompt(title + '\n' + list, '1'), 10) - 1];
    if (chosen) { site.call('SetCompany', { companyGuid: chosen.RalvoTorID }, function () { if (redirect) { location.reload(); } }); }
  });
};
