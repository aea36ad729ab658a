// Fills the docs page with the title and the operations of the Swagger document docs/v1.
(function () {
  var request = new XMLHttpRequest();
  request.onload = function () {
    var doc = JSON.parse(request.responseText), table = document.getElementById("operations");
    document.getElementById("title").textContent = document.title = doc.info.title;
    document.getElementById("description").textContent = doc.info.description || "";
    Object.keys(doc.paths).forEach(function (path) {
      ["get", "put", "post", "delete", "options", "head", "patch"].forEach(function (method) {
        var operation = doc.paths[path][method];
        if (!operation) return;
        var row = table.insertRow(-1);
        [(operation.tags || []).join(", "), method.toUpperCase(), path, operation.summary || ""].forEach(function (text) {
          row.insertCell(-1).textContent = text;
        });
      });
    });
  };
  request.open("GET", "docs/v1");
  request.send();
})();
