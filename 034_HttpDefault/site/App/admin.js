// The admin pages' script (Admin.aspx, AdminCustomView.aspx; their code calls admin.fnLoadConfig/fnLoadConfigEmail):
// a component's settings through LoadConfig/SaveConfig, the mail accounts through LoadConfigEmail/SaveEmailConfig.
var admin = {
  fnValue: function (value) {
    return String(value == null ? '' : value).replace(/&/g, '&amp;').replace(/"/g, '&quot;');
  },
  // One input per setting, named by LoadConfig ctrl_<section>_<key>.
  fnLoadConfig: function (configName, title) {
    site.call('LoadConfig', { configName: configName }, function (d) {
      var html = '<h2>' + (title || configName) + '</h2>';
      JSON.parse(d).forEach(function (i) {
        html += '<label for="' + i.Id + '">' + i.Label + '</label> <input id="' + i.Id + '" data-section="' + i.Section + '" value="' +
          admin.fnValue(i.Value) + '"' + (i.IsReadOnly ? ' readonly' : '') + ' /><br />';
      });
      document.getElementById('config').innerHTML = html + '<button onclick="admin.fnSaveConfig(\'' + configName + '\'); return false;">Guardar</button>';
    });
  },
  // SaveConfig writes each item under its Id: the control's id turned back into the setting's key.
  fnSaveConfig: function (configName) {
    var items = Array.prototype.map.call(document.querySelectorAll('#config input'), function (e) {
      var section = e.getAttribute('data-section');
      return { Id: e.id.substring(('ctrl_' + section + '_').length), Section: section, Value: e.value };
    });
    site.call('SaveConfig', { configName: configName, jsonSave: JSON.stringify(items) }, function (d) { alert(JSON.parse(d).ObError || 'Configuración guardada'); });
  },
  // One fieldset per mail account (kept by provider and server name) and one for a new account.
  fnLoadConfigEmail: function () {
    var fields = { mailService: 'Proveedor', servername: 'Servidor (dominio)', smtp: 'SMTP', port: 'Puerto', username: 'Usuario', password: 'Contraseña' };
    site.call('LoadConfigEmail', {}, function (d) {
      var html = '<h2>Configuración de correo</h2>';
      JSON.parse(d).concat([{ mailService: 'Google' }]).forEach(function (a) {
        html += '<fieldset><legend>' + (a.servername ? admin.fnValue(a.servername) : 'Nueva cuenta') + '</legend>';
        for (var f in fields) {
          html += '<label>' + fields[f] + ' <input name="' + f + '" type="' + (f == 'password' ? 'password' : 'text') + '" value="' + admin.fnValue(a[f]) + '" /></label><br />';
        }
        html += '<label><input name="enableSSL" type="checkbox"' + (a.enableSSL ? ' checked' : '') + ' /> SSL</label> ' +
          '<label><input name="implicitSSL" type="checkbox"' + (a.implicitSSL ? ' checked' : '') + ' /> SSL implícito</label><br />' +
          '<button onclick="admin.fnSaveConfigEmail(this.parentNode, \'Insert\'); return false;">Guardar</button>' +
          (a.servername ? ' <button onclick="admin.fnSaveConfigEmail(this.parentNode, \'Delete\'); return false;">Eliminar</button>' : '') + '</fieldset>';
      });
      document.getElementById('config').innerHTML = html;
    });
  },
  // SaveEmailConfig takes the account as its EmailItem and Insert (add or replace) or Delete.
  fnSaveConfigEmail: function (fieldset, configSavetype) {
    var account = {};
    Array.prototype.forEach.call(fieldset.querySelectorAll('input'), function (e) { account[e.name] = e.type == 'checkbox' ? e.checked : e.value; });
    site.call('SaveEmailConfig', { configSavetype: configSavetype, jsonSave: JSON.stringify(account) }, function () { admin.fnLoadConfigEmail(); });
  }
};
