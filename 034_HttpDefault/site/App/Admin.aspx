<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.Admin" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>Configuración</h1>
  <div id="config"></div>
  <script type="text/javascript">
    var admin = {
      // One input per setting, named by LoadConfig ctrl_<section>_<key>.
      fnLoadConfig: function (configName, title) {
        site.call('LoadConfig', { configName: configName }, function (d) {
          var html = '<h2>' + (title || configName) + '</h2>';
          JSON.parse(d).forEach(function (i) {
            html += '<label for="' + i.Id + '">' + i.Label + '</label> <input id="' + i.Id + '" data-section="' + i.Section + '" value="' +
              String(i.Value == null ? '' : i.Value).replace(/&/g, '&amp;').replace(/"/g, '&quot;') + '"' + (i.IsReadOnly ? ' readonly' : '') + ' /><br />';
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
        site.call('SaveConfig', { configName: configName, jsonSave: JSON.stringify(items) }, function () { alert('Configuración guardada'); });
      }
    };
    site.LoadMenu('Admin-Config');
  </script>
</asp:Content>
