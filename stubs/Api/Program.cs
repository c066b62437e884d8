// Stand-in for the app's REST server: starts it (http://127.0.0.1:5080 unless --urls says otherwise).
Api.ApiServer.Create(args).Run();
