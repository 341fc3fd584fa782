// The pages' shared script: page methods of AjaxServices.aspx, the main menu, the company choice and the uploads.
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
  // Cargar of the upload pages: each chosen file goes under a name of its own; 'names' gives the name the page's
  // code reads each control's value under (control id: name).
  upload: function (form, names) {
    var chosen = form.querySelector('input[type=file]');
    Array.prototype.forEach.call(chosen.files, function (file, i) {
      var one = document.createElement('input'), list = new DataTransfer();
      list.items.add(file);
      one.type = 'file'; one.hidden = true; one.name = 'archivo' + i; one.files = list.files;
      form.appendChild(one);
    });
    chosen.removeAttribute('name');
    for (var id in names) { form.querySelector('[name$="$' + id + '"]').name = names[id]; }
  },
  LogOut: function () { location.href = 'Logout.aspx'; },
  CloseApp: function () { window.close(); }
};
function disableBody() { }
// What an upload page's code hands back (AjaxResult: ObError, or the queue's guid): the queue's progress, then each
// file's validation, shown in the page's 'resultado'.
function fnPreCallProgress(json) {
  var upload = JSON.parse(json), shown = document.getElementById('resultado');
  if (upload.ObError) { shown.textContent = upload.ObError; return; }
  (function progress() {
    site.call('FileUploadProgress', { guidQueue: upload.Result }, function (d) {
      var p = JSON.parse(d);
      shown.textContent = p.ObError || p.Result.Message + ' (' + p.Result.Percentage + ' %)';
      if (p.ObError) { return; }
      if (p.Result.Percentage < 100) { setTimeout(progress, 1000); return; }
      site.call('GetResponseMessageQueue', { guidQueue: upload.Result }, function (d) {
        var r = JSON.parse(d);
        shown.textContent = r.ObError || r.Result.map(function (v) {
          return v.FileName + ': ' + (v.IsValid ? 'válido' : 'no válido') + (v.Result || []).map(function (c) {
            return (c.ValidationItemResult || []).filter(function (i) { return i.validationResult == 0; })
              .map(function (i) { return '\n  ' + i.codeValidation + ' ' + i.descriptionValidation; }).join('');
          }).join('');
        }).join('\n');
      });
    });
  })();
}
SACI.ShowAlert = function (message, title) { alert(title + ': ' + message); };
SACI.Site.OpenCompany = function (redirect, title) {
  site.call('GetCompanies', {}, function (d) {
    var companies = JSON.parse(d), list = companies.map(function (c, i) { return (i + 1) + '. ' + c.Name + ' (' + c.RFC + ')'; }).join('\n');
    var chosen = companies[parseInt(prompt(title + '\n' + list, '1'), 10) - 1];
    if (chosen) { site.call('SetCompany', { companyGuid: chosen.RalvoTorID }, function () { if (redirect) { location.reload(); } }); }
  });
};
